/*
 * Plays missions through the start's commands and checks what the player meets: each mission's
 * starting loadout, place and zombies, the HUD, firing, reloading, switching, buying, the pause
 * dialog, and the sound setting after going home. Each test starts on its own empty prefs file,
 * and values written with Saved take effect only after the next Launch, which restarts the program
 * with every static reset.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
	/// <summary>
	/// A fraction of full hit points; the buying test shows 150 hit points reading 0.75, so full is
	/// 200.
	/// </summary>
	static float Health() { return Host.Find("HealthSlider").GetComponent<Slider>().value; }

	[Fact]
	public void StartingAMissionRestoresItsLoadoutPlaceAndZombiesAndTurnsToItsTarget()
	{
		StartMission(1);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Shows("M1911"));
		Assert.False(Shows("MP5"));
		Assert.Equal(10, InHand().bulletsLeft);
		Assert.Equal(150, InHand().ammo);
		Assert.Equal(200, GUIScript.tempHitPoint);
		Assert.True(Shows("FloorA"));
		Assert.False(Shows("FloorB"));
		Assert.Equal(9, Zombies().Count);
		Assert.True(Shows("group1"));
		Assert.False(Shows("group2"));

		// Unlocking mission 6 and giving it 300 cash under its own key, then relaunching, checks
		// that a later mission starts with its own floor, weapon, cash, place and zombie count.
		Saved("unlockPoint", 6);
		Saved("player_cash_6", 300f);
		Launch();
		StartMission(6);
		Assert.True(Shows("FloorB"));
		Assert.True(Shows("Sniper"));
		Assert.Equal("$ 300", TextOf("CashText"));
		var player = Host.Find("Player");
		Assert.Equal(new Vector3(82, 1.7f, 56).ToString(), player.transform.position.ToString());
		Assert.Equal(15, Zombies().Count);
		// Mouse look stays off while the player turns toward the target; the yaw is near 90 after
		// 1.3 seconds, and control only returns by 1.6 seconds.
		Assert.False(player.GetComponent<SmoothMouseLook>().enabled);
		Do("wait 1.3");
		Assert.InRange(player.transform.eulerAngles.y, 89, 91);
		Assert.False(player.GetComponent<SmoothMouseLook>().enabled);
		Do("wait 0.3");
		Assert.True(player.GetComponent<SmoothMouseLook>().enabled);
	}

	[Fact]
	public void TheHudShowsHealthKillsCashBulletsAndTheWeaponInHand()
	{
		StartMission(1);
		Assert.Equal(1, Health());
		Assert.Equal(new[] { "0", "$ 0", "10/150" }, new[] { TextOf("KilledText"), TextOf("CashText"), TextOf("BulletText") });
		Assert.Equal("icon_m1911", SpriteOf("WeaponIcon"));
		var hint = Host.Find("ReloadHint").GetComponent<Animator>();
		Assert.Equal(0, hint.GetFloat("reload"));
		// Ten shots empty the ten-bullet magazine and leave the 150 in reserve, so the reload
		// hint's animator value starts easing up from 0 and keeps rising until a reload resets it.
		for (int i = 0; i < 10; i++)
			Do("click fire");
		Do("wait 0.1");
		Assert.Equal("0/150", TextOf("BulletText"));
		Assert.InRange(hint.GetFloat("reload"), 0.01f, 0.2f);
		float eased = hint.GetFloat("reload");
		Do("wait 0.5");
		Assert.True(hint.GetFloat("reload") > eased);
		Do("click reload", "wait 0.1");
		Assert.Equal(0, hint.GetFloat("reload"));
	}

	[Fact]
	public void FireSpendsABulletAndAnEmptyMagazineAsksForAReloadOrForAmmo()
	{
		// One bullet and 5 in reserve: the first shot empties the magazine, and a shot on an empty
		// one shows the reload prompt for about half a second. Reload moves the smaller of the
		// free room and the reserve, here all 5, giving 5/0.
		Saved("m1911_1_ammo", 5);
		Saved("m1911_1_bullet", 1);
		Launch();
		StartMission(1);
		Do("click fire");
		Assert.Equal("0/5", TextOf("BulletText"));
		Do("click fire");
		Assert.True(Shows("ReloadPopup(Clone)"));
		Do("wait 0.6");
		Assert.False(Shows("ReloadPopup(Clone)"));
		Do("click reload");
		Assert.Equal("5/0", TextOf("BulletText"));
		for (int i = 0; i < 5; i++)
			Do("click fire");
		Assert.Equal("0/0", TextOf("BulletText"));
		// With the magazine and the reserve both empty, fire shows the no-ammo prompt, and reload
		// only plays its sound.
		Do("click fire");
		Assert.True(Shows("NoAmmoPopup(Clone)"));
		Do("wait 0.5");
		Assert.Contains("sound: no_ammo", Do("click reload"));
		Assert.True(Shows("NoAmmoPopup(Clone)"));
		Assert.Equal("0/0", TextOf("BulletText"));
	}

	[Fact]
	public void SwitchPutsTheNextOwnedWeaponInHand()
	{
		Saved("unlockPoint", 4);
		Launch();
		StartMission(4);
		// Switching cycles AK47, M1911, MP5 and back to AK47, updating the icon and bullet text
		// each time, and the change flag is clear once the last switch settles.
		Assert.Equal("AK47", InHand().name);
		Assert.Equal("30/45", TextOf("BulletText"));
		Do("click switch", "wait 0.1");
		Assert.Equal("M1911", InHand().name);
		Assert.Equal("icon_m1911", SpriteOf("WeaponIcon"));
		Assert.Equal("0/0", TextOf("BulletText"));
		Do("click switch", "wait 0.1");
		Assert.Equal("MP5", InHand().name);
		Do("click switch", "wait 0.1");
		Assert.Equal("AK47", InHand().name);
		Assert.Equal("icon_ak47", SpriteOf("WeaponIcon"));
		Assert.False(weaponchange_img_script.weapon_Change);
	}

	[Fact]
	public void BuyingTakes200CashForAmmoOrHealthAndRefusesBelowIt()
	{
		// From 450 cash, bullets cost 200 and add 10, leaving 250. Health is refused silently at
		// full, then bought at 100 hit points for +50, leaving 50, which is too little for
		// bullets.
		Saved("player_cash_1", 450f);
		Launch();
		StartMission(1);
		Assert.Contains("sound: purchase", Do("click buyBullets"));
		Assert.Equal("10/160", TextOf("BulletText"));
		Assert.Equal("$ 250", TextOf("CashText"));
		Assert.True(Shows("PurchasePopup(Clone)"));
		Assert.DoesNotContain(Do("click buyHealth"), line => line.StartsWith("sound"));
		Assert.Equal("$ 250", TextOf("CashText"));
		GUIScript.tempHitPoint = 100;
		Do("wait 0.1", "click buyHealth");
		Assert.Equal(150, GUIScript.tempHitPoint);
		Assert.Equal(0.75f, Health());
		Assert.Equal("$ 50", TextOf("CashText"));
		Assert.Contains("sound: no_cash", Do("click buyBullets"));
		Assert.True(Shows("NoCashPopup(Clone)"));
		Assert.Equal("10/160", TextOf("BulletText"));

		Saved("unlockPoint", 8);
		Saved("player_cash_8", 1000f);
		Launch();
		StartMission(8);
		// Each of the five weapons gets one 200 purchase before the switch, and the gain in its
		// reserve is recorded; five purchases spend exactly the 1000.
		var added = new System.Collections.Generic.Dictionary<string, int>();
		for (int i = 0; i < 5; i++)
		{
			var gun = InHand();
			int ammo = gun.ammo;
			Do("click buyBullets", "click switch", "wait 0.1");
			added[gun.name] = gun.ammo - ammo;
		}
		Assert.Equal(new[] { 10, 30, 20, 5, 5 }, new[] { "M1911", "MP5", "AK47", "Sniper", "Shotgun" }.Select(name => added[name]));
		Assert.Equal("$ 0", TextOf("CashText"));
	}

	[Fact]
	public void PauseStopsTimeAndEachPauseButtonDoesWhatItsHandlerSays()
	{
		StartMission(1);
		// Pause shows two ads in order and stops time, so a zombie keeps its place over two
		// seconds.
		var paused = Do("click pause");
		Assert.True(Shows("PauseDialog"));
		Assert.False(Shows("pause"));
		Assert.Equal(new[] { "ads: show interstitial", "ads: show banner" }, paused);
		var zombie = Host.Find(Zombies()[0]).transform;
		var before = zombie.position;
		Do("wait 2");
		Assert.Equal(before.ToString(), zombie.position.ToString());
		Assert.Contains("ads: hide banner", Do("key escape"));
		Assert.False(Shows("PauseDialog"));
		Assert.Equal(1, Time.timeScale);
		Do("key escape");
		Assert.True(Shows("PauseDialog"));
		Do("click resume");
		Assert.True(Shows("pause"));

		Do("click pause");
		// Restart reloads the game level with time running; menu and home return to level 1 with
		// an interstitial.
		var restarted = Do("click restart", "wait 0.6");
		Assert.Contains("ads: hide banner", restarted);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Shows("pause"));
		Assert.Equal(1, Time.timeScale);

		Do("click pause");
		Assert.Contains("ads: show interstitial", Do("click menu", "wait 0.1"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Shows("MenuCanvas"));

		Do("click play", "wait 1.6", "click mission1", "wait 3.5", "click pause", "click missions", "wait 0.1");
		Assert.True(Shows("MissionCanvas"));

		Do("click mission1", "wait 3.5", "click pause");
		Assert.Contains("ads: show interstitial", Do("click home", "wait 0.1"));
		Assert.True(Shows("MenuCanvas"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HomeKeepsTheSoundEffectsAsTheSettingLeftThem()
	{
		StartMission(1);
		// After sound is turned off in settings, going home must not turn it back on, so the
		// locked mission click is silent.
		Assert.Contains("sound: zoozooo", Do("click pause", "click home", "wait 2"));
		Assert.Contains("sound: mission_locked", Do("click play", "wait 1.6", "click mission2"));
		Do("click back", "wait 2", "click setting", "wait 0.5", "click sound", "click settingExit", "wait 0.6");
		StartMission(1);
		Do("click pause", "click home", "wait 2", "click play", "wait 1.6");
		Assert.DoesNotContain(Do("click mission2"), line => line.StartsWith("sound"));
	}
}
