using UnityEngine;

public class MyAudioSettings {

	public static int soundEffects = 1;
	public static int background = 1;

	public static int ToggleSaveSoundEffectsSettings () {
		int value = soundEffects == 1 ? 0 : 1;
		PlayerPrefs.SetInt("DeathSoundEffect", value);
		return value;
	}

	public static int ToggleSaveBackgroundSoundSettings () {
		int value = background == 1 ? 0 : 1;
		PlayerPrefs.SetInt("BackgroundSound", value);
		return value;
	}
}
