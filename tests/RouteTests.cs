/*
 * Plays missions along their routes: head shots, bites up to a failed mission, the panels a kill
 * count brings, the turn and walk to each route point, and the unlock and saved game each route
 * leaves behind. PlayUntilUnlocked is the loop that the later missions share; the other tests
 * drive single stages with fixed waits.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RouteTests : Play
{
	static GameObject Player() { return Host.Find("Player"); }

	static float DistanceTo(string point)
	{
		var way = Host.Find(point).transform.position - Player().transform.position;
		// Measures on the ground plane only, so the player's height above a point does not count.
		return new Vector3(way.x, 0, way.z).magnitude;
	}

	// Plays as a user would until the mission unlocks: shoots what shows while the view is the
	// player's, reloads an empty magazine, taps the panels away; returns the panels seen.
	List<string> PlayUntilUnlocked(int unlock)
	{
		var panels = new List<string>();
		// The 600-step cap stops a route that never unlocks, so the caller's asserts fail and the
		// test does not hang.
		for (int step = 0; step < 600 && mission_activation_anim.unlockPoint < unlock; step++)
		{
			foreach (var zombie in Zombies())
			{
				// Shooting pauses while mouse look is off, which is when the player is being
				// turned or walked along the route.
				if (!Player().GetComponent<SmoothMouseLook>().enabled)
					break;
				if (InHand().bulletsLeft == 0)
					Do("click reload");
				Do("shoot " + zombie);
			}
			// Each panel is recorded once, by the weapon name on a weapon panel or as
			// congratulations; the tap then dismisses it.
			string panel = Shows("WeaponAddedCanvas") ? TextOf("WeaponName") : Shows("CongratsCanvas") ? "congratulations" : null;
			if (panel != null && !panels.Contains(panel))
				panels.Add(panel);
			Do("tap", "wait 0.25");
		}
		return panels;
	}

	[Fact]
	public void AHeadShotKillsTheZombieForItsKillAndCash()
	{
		StartMission(1);
		Do("wait 2");
		var zombie = Zombies()[0];
		// One shot removes the zombie, leaving 8, and pays one kill and 50 cash for one bullet.
		Assert.Contains("sound: head_shot", Do("shoot " + zombie));
		Assert.DoesNotContain(zombie, Zombies());
		Assert.Equal(8, Zombies().Count);
		Assert.Equal("1", TextOf("KilledText"));
		Assert.Equal("$ 50", TextOf("CashText"));
		Assert.Equal("9/150", TextOf("BulletText"));
	}

	[Fact]
	public void ZombiesThatReachThePlayerHurtItUntilTheMissionFails()
	{
		StartMission(1);
		// Standing still for 19 seconds lets zombies reach and bite. Five more seconds fail the
		// mission, after which escape no longer pauses and retry returns to the mission list.
		var bitten = Do("wait 19");
		Assert.True(ZombiCtrlScript.noOfAttackZombi > 0);
		Assert.True(Host.Find("HealthSlider").GetComponent<Slider>().value < 1);
		Assert.Contains("sound: hurt", bitten);
		Assert.Contains(Screen(), line => line.StartsWith("drawn: texture injured"));
		var failed = Do("wait 5");
		Assert.True(Shows("MissionFailedDialog"));
		Assert.False(Shows("pause"));
		Assert.Contains("sound: zoozooo", failed);
		Do("key escape");
		Assert.False(Shows("PauseDialog"));
		Do("click retry", "wait 1.6");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Shows("MissionCanvas"));
	}

	[Fact]
	public void AZombieThatDiesStopsAttacking()
	{
		StartMission(1);
		Do("wait 19");
		Assert.True(GUIScript.isAttack);
		Do("wait 0.5");
		ShootAll();
		Assert.False(GUIScript.isAttack);
		Assert.Equal(0, ZombiCtrlScript.noOfAttackZombi);
		float health = GUIScript.tempHitPoint;
		Do("wait 2");
		Assert.Equal(health, GUIScript.tempHitPoint);
		Assert.DoesNotContain(Screen(), line => line.StartsWith("drawn: texture injured"));
	}

	[Fact]
	public void TheNinthKillOfMissionOneLeadsToTheFirstPointAndUnlocksMissionTwoWithTheMp5()
	{
		StartMission(1);
		Do("wait 2");
		// Eight kills leave control with the player, and the ninth starts the turn at once. The
		// MP5 panel shows near position1 about a second later, and after the taps the player walks
		// to it, mission 2 is unlocked and the MP5 is in hand.
		foreach (var zombie in Zombies().Take(8))
			Do("shoot " + zombie);
		Do("wait 0.5");
		Assert.True(Player().GetComponent<SmoothMouseLook>().enabled);
		Assert.Equal(9, ShootAll());
		Do("wait 0.1");
		Assert.False(Player().GetComponent<SmoothMouseLook>().enabled);
		Do("wait 1.1");
		Assert.True(Shows("WeaponAddedCanvas"));
		Assert.Equal("MP5", TextOf("WeaponName"));
		Assert.True(DistanceTo("position1") < 12);
		Do("tap", "wait 1", "tap", "wait 0.5");
		Assert.False(Shows("WeaponAddedCanvas"));
		Do("wait 3.5");
		Assert.True(DistanceTo("position1") < 1);
		Assert.Equal(2, PlayerPrefs.GetInt("unlockPoint"));
		Assert.Equal("MP5", InHand().name);
		Assert.Equal("icon_mp5", SpriteOf("WeaponIcon"));
		Assert.True(Player().GetComponent<SmoothMouseLook>().enabled);
		Launch();
		Do("click play", "wait 1.6");
		Assert.Equal("mission2_unlock", SpriteOf("mission2"));
	}

	// A panel that still shows when the player reaches its point pauses the game; the tap resumes it.
	[Theory]
	[InlineData(1, "WeaponAddedCanvas", "M1911", "MP5")]
	[InlineData(2, "CongratsCanvas", "MP5", "MP5")]
	public void APanelOnTheRouteHoldsTheGameUntilItIsTapped(int mission, string panel, string before, string after)
	{
		Saved("unlockPoint", mission);
		Saved("player_life_" + mission, 200f);
		Saved("mp5_2_bullet", 30);
		Saved("mp5_2_ammo", 30);
		Launch();
		StartMission(mission);
		// Up to 20 rounds of waiting, reloading and shooting bring the panel up. The ten seconds
		// after that let the player reach the point while it still shows, which holds time at the
		// tiny asserted scale.
		for (int step = 0; step < 20 && !Shows(panel); step++)
		{
			Do("wait 2");
			if (InHand().bulletsLeft == 0)
				Do("click reload");
			ShootAll();
		}
		Do("wait 10");
		Assert.Equal(1e-06f, Time.timeScale);
		Assert.True(Shows(panel));
		Assert.Equal(before, InHand().name);
		// The tap restores time and gives the panel's weapon: the MP5 on mission 1, while mission
		// 2's congratulations leaves the MP5 in hand.
		Do("tap", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shows(panel));
		Assert.Equal(after, InHand().name);
	}

	[Fact]
	public void TheMissionTheRouteUnlocksStartsFromTheGameAsItWasThen()
	{
		void StartsAsSaved()
		{
			Assert.Equal(1, Host.Find("HealthSlider").GetComponent<Slider>().value);
			Assert.Equal(new[] { "MP5", "$ 250", "30/60" }, new[] { InHand().name, TextOf("CashText"), TextOf("BulletText") });
			Do("click switch", "wait 0.1");
			Assert.Equal("1/160", TextOf("BulletText"));
		}
		StartMission(1);
		Do("wait 2");
		ShootAll();
		// Nine shots pay 450 and leave the M1911 at 1/150. Bullets cost 200 and add 10, giving $
		// 250 and 1/160. Restart must then bring back that state, and so must a fresh start of
		// mission 2.
		Do("click buyBullets", "wait 1.2", "tap", "wait 1", "tap", "wait 4", "click pause", "click restart", "wait 4");
		StartsAsSaved();
		Launch();
		StartMission(2);
		StartsAsSaved();
	}

	// A saved game at the start of the mission: its health, and bullets for the weapon it puts in hand.
	[Theory]
	[InlineData(2, "mp5", "position2", "MP5", "congratulations")]
	[InlineData(3, "mp5", "position4", "AK47", "AK47")]
	[InlineData(4, "ak47", "position5", "AK47", "congratulations")]
	[InlineData(5, "ak47", "position8_9", "Sniper", "SNIPER")]
	[InlineData(6, "sniper", "position9_3", "Sniper", "congratulations")]
	[InlineData(7, "sniper", "position10", "Shotgun", "SHOOTGUN")]
	public void EachLaterMissionsRouteRunsThroughItsPanelsToItsUnlock(int mission, string gun, string end, string inHand, string panel)
	{
		// Full health plus 30 bullets and 30 ammo for the starting weapon let the loop finish the
		// route. Exactly one panel is expected before the unlock, and one tap and two seconds
		// should bring the player within 1.5 of the end point.
		Saved("unlockPoint", mission);
		Saved("player_life_" + mission, 200f);
		Saved(gun + "_" + mission + "_bullet", 30);
		Saved(gun + "_" + mission + "_ammo", 30);
		Launch();
		StartMission(mission);
		Assert.Equal(new[] { panel }, PlayUntilUnlocked(mission + 1));
		Assert.Equal(mission + 1, PlayerPrefs.GetInt("unlockPoint"));
		Do("tap", "wait 2");
		Assert.True(DistanceTo(end) < 1.5f);
		Assert.Equal(inHand, InHand().name);
		Assert.True(Player().GetComponent<SmoothMouseLook>().enabled);
		Assert.False(Shows("WeaponAddedCanvas") || Shows("CongratsCanvas"));
	}

	[Fact]
	public void AMissionPastTheRoutesCountsStartsNoTurn()
	{
		Saved("unlockPoint", 9);
		Saved("shootgun_9_bullet", 20);
		Launch();
		StartMission(9);
		// Mission 9 starts with 104 kills; its 15 zombies raise that to 119 without moving the
		// player, showing a panel or raising unlockPoint.
		Assert.Equal("104", TextOf("KilledText"));
		Do("wait 2");
		var start = Player().transform.position;
		Assert.Equal(15, ShootAll() - 104);
		Do("wait 3");
		Assert.Equal(start.ToString(), Player().transform.position.ToString());
		Assert.False(Shows("WeaponAddedCanvas") || Shows("CongratsCanvas"));
		Assert.Equal(9, mission_activation_anim.unlockPoint);
	}
}
