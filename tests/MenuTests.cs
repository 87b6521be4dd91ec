/*
 * Checks the menu scene as a user meets it: the prefs seeded on the first start, the fade to the
 * mission list, the music and sound settings, the help and quit dialogs with escape, locked and
 * unlocked missions with the loading screen, and the store link. Each Do clears the log first, so
 * output from several calls is joined with AddRange.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstStartSeedsTheDefaultsAndALaterStartKeepsWhatWasSaved()
	{
		// The Play constructor has already started the program on an empty prefs file, so these
		// are the seeded defaults. mp5_1_ammo reads 0 because it is not among them.
		Assert.Equal(1, PlayerPrefs.GetInt("unlockPoint"));
		Assert.Equal(200, PlayerPrefs.GetFloat("player_life_1"));
		Assert.Equal(150, PlayerPrefs.GetInt("m1911_1_ammo"));
		Assert.Equal(10, PlayerPrefs.GetInt("m1911_1_bullet"));
		Assert.Equal(60, PlayerPrefs.GetInt("mp5_2_ammo"));
		Assert.Equal(0, PlayerPrefs.GetInt("mp5_1_ammo"));
		Assert.Equal(20, PlayerPrefs.GetInt("shootgun_8_bullet"));
		// Values saved before a Launch must survive its seeding rather than be overwritten.
		Saved("unlockPoint", 3);
		Saved("m1911_1_ammo", 40);
		Launch();
		Assert.Equal(3, PlayerPrefs.GetInt("unlockPoint"));
		Assert.Equal(40, PlayerPrefs.GetInt("m1911_1_ammo"));
		Assert.Equal(2, PlayerPrefs.GetInt("MissionMenu"));
	}

	[Fact]
	public void PlayFadesToTheMissionListWithItsJinglesAndBackReturns()
	{
		// The menu plays its jingle four times in its first two seconds.
		Assert.Equal(4, Do("wait 2").Count(line => line == "sound: zoozooo"));
		// Half a second after play, the fade texture is drawn while the menu still shows. By two
		// seconds the mission list has replaced it, with three more jingles and a stamp sound.
		var played = Do("click play", "wait 0.5");
		Assert.Contains(Screen(), line => line.StartsWith("drawn: texture of"));
		Assert.True(Shows("MenuCanvas"));
		played.AddRange(Do("wait 1.5"));
		Assert.False(Shows("MenuCanvas"));
		Assert.True(Shows("MissionCanvas"));
		Assert.Equal(3, played.Count(line => line == "sound: zoozooo"));
		Assert.Contains("sound: stamp", played);
		Do("click back", "wait 2");
		Assert.True(Shows("MenuCanvas"));
		Assert.False(Shows("MissionCanvas"));
	}

	[Fact]
	public void SettingsToggleTheMusicAndSoundAndTheChoiceHoldsAfterARestart()
	{
		var music = Host.Find("BgMusic").GetComponent<AudioSource>();
		Do("click setting", "wait 0.5");
		Assert.True(Shows("SettingDialog"));
		Assert.Equal("icon_on", SpriteOf("music"));
		Do("click music");
		Assert.Equal("icon_off", SpriteOf("music"));
		Assert.False(music.isPlaying);
		Assert.Contains("sound: menu_music", Do("click music"));
		Assert.True(music.isPlaying);
		Do("click music", "click sound");
		Assert.Equal("icon_off", SpriteOf("sound"));
		Assert.Equal(0, MyAudioSettings.soundEffects);
		Do("click settingExit", "wait 0.6");
		Assert.False(Shows("SettingDialog"));
		// Launch resets every static, so the music staying off, the missing jingles and both off
		// icons show that the choices are read back from prefs.
		Launch();
		Assert.False(Host.Find("BgMusic").GetComponent<AudioSource>().isPlaying);
		Assert.DoesNotContain("sound: zoozooo", Do("wait 2"));
		Do("click setting", "wait 0.1");
		Assert.Equal("icon_off", SpriteOf("music"));
		Assert.Equal("icon_off", SpriteOf("sound"));
	}

	[Fact]
	public void HelpOpensAndClosesAndEscapeClosesAnOpenDialogFirst()
	{
		Do("click help", "wait 0.5");
		Assert.True(Shows("HelpDialog"));
		// While a dialog is open, the menu buttons behind it report themselves disabled.
		Assert.Contains("button play is disabled", Do("click play"));
		Do("click helpExit", "wait 0.6");
		Assert.False(Shows("HelpDialog"));
		// Escape with help or settings open closes that dialog and does not open the quit dialog.
		Do("click help", "key escape", "wait 0.6");
		Assert.False(Shows("HelpDialog"));
		Do("click setting", "key escape", "wait 0.6");
		Assert.False(Shows("SettingDialog"));
		Assert.False(Shows("QuitDialog"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialogNoClosesItAndYesQuits()
	{
		var music = Host.Find("BgMusic").GetComponent<AudioSource>();
		Assert.Contains("ads: show interstitial", Do("key escape"));
		Assert.True(Shows("QuitDialog"));
		Assert.False(music.isPlaying);
		Assert.Contains("button play is disabled", Do("click play"));
		// No restarts the music and enables play again; two escapes then open and close the
		// dialog.
		Assert.Contains("sound: menu_music", Do("click no"));
		Assert.False(Shows("QuitDialog"));
		Assert.True(Host.Find("play").GetComponent<Button>().enabled);
		Do("key escape", "key escape");
		Assert.False(Shows("QuitDialog"));
		Do("key escape");
		Assert.Contains("application quit", Do("click yes"));
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void AnUnlockedMissionZoomsTheMapAndLoadsTheGameWhileALockedOneOnlySounds()
	{
		Saved("unlockPoint", 2);
		Do("click play", "wait 1.6");
		Assert.Equal(new[] { "mission1_unlock", "mission2_unlock", "mission3_lock" }, new[] { SpriteOf("mission1"), SpriteOf("mission2"), SpriteOf("mission3") });
		// A locked mission only plays its sound and stays on level 1.
		Assert.Equal(new[] { "sound: mission_locked" }, Do("click mission3"));
		Assert.Equal(1, Application.loadedLevel);
		var map = Host.Find("Map").transform;
		// An unlocked mission zooms the map past 1.5 within a second under a fade. About 1.6
		// seconds later the loading slider advances until level 2 loads, and the kill counter then
		// reads 9, not 0.
		Assert.Contains("sound: mission_start", Do("click mission2", "wait 1"));
		Assert.True(map.localScale.x > 1.5f);
		Assert.Contains(Screen(), line => line.StartsWith("drawn: texture of"));
		Do("wait 1.6");
		Assert.False(Shows("MissionCanvas"));
		Assert.StartsWith("Loading", TextOf("LoadingText"));
		float progress = Host.Find("LoadingSlider").GetComponent<Slider>().value;
		Do("wait 0.2");
		Assert.True(Host.Find("LoadingSlider").GetComponent<Slider>().value > progress);
		Do("wait 0.5");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(2, buttons_control_canvas.noOfMissionStart);
		Assert.Equal("9", TextOf("KilledText"));
	}

	[Fact]
	public void EscapeOnTheMissionListGoesBackToTheMenu()
	{
		Do("click play", "wait 1.6", "key escape", "wait 1.6");
		Assert.True(Shows("MenuCanvas"));
		Assert.False(Shows("QuitDialog"));
	}

	[Fact]
	public void MoreOpensTheStoreAddress()
	{
		Assert.Contains(Do("click more"), line => line.StartsWith("open url: https://play.google.com/store/apps/developer"));
	}
}
