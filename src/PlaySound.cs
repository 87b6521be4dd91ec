using UnityEngine;

/// <summary>
/// On the background music of each scene; the static calls drive the music of the scene loaded last.
/// </summary>
public class PlaySound : MonoBehaviour {

	static AudioSource bgMusic;

	void Awake () {
		bgMusic = audio;
		if (PlayerPrefs.HasKey("BackgroundSound")) {
			MyAudioSettings.background = PlayerPrefs.GetInt("BackgroundSound");
		}
	}

	void Start () {
		BgMusicCheck();
	}

	public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
		AudioSource.PlayClipAtPoint(clip, position, volume);
	}

	public static void BgMusicCheck () {
		if (MyAudioSettings.background == 1) {
			if (!bgMusic.isPlaying) {
				bgMusic.Play();
			}
		} else {
			bgMusic.Stop();
		}
	}

	public static void PauseBgMusic () {
		bgMusic.Pause();
	}
}
