/*
 * Holds the two audio switches, where 1 is on and 0 is off. Each toggle flips its value, saves it
 * to PlayerPrefs under its own key and returns the new value.
 */
using UnityEngine;

public class MyAudioSettings {

	public static int soundEffects = 1;
	public static int background = 1;

	public static int ToggleSaveSoundEffectsSettings () {
		soundEffects = soundEffects == 1 ? 0 : 1;
		PlayerPrefs.SetInt("DeathSoundEffect", soundEffects);
		return soundEffects;
	}

	public static int ToggleSaveBackgroundSoundSettings () {
		background = background == 1 ? 0 : 1;
		PlayerPrefs.SetInt("BackgroundSound", background);
		return background;
	}
}
