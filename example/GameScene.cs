// Scene 2, the game, as its scene file would hold it: the player and its weapons, the route, the zombie
// groups of each mission and the game canvas, every game script on its object and every field wired.
using System;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static class GameScene
{
	/// <summary>
	/// Height shared by the player, every route, spawn and look point, and each zombie's head
	/// collider, so shots at heads travel roughly level.
	/// </summary>
	const float Eye = 1.7f;

	// Spawn point and zombies of each mission, 0 to 10; each mission starts where the one before ends.
	static readonly float[,] Spawns = { { 0, 0 }, { 0, 0 }, { 0, 12 }, { 10, 12 }, { 20, 12 }, { 20, 24 }, { 82, 56 }, { 82, 66 }, { 92, 76 }, { 112, 76 }, { 112, 86 } };
	/// <summary>
	/// Row i is the point that mission i's start rotation faces, stored in startTurn.look[i]. Both
	/// arrays must keep 11 rows, because the build loops run i from 0 to 10.
	/// </summary>
	static readonly float[,] Looks = { { 0, 10 }, { 0, 12 }, { 10, 12 }, { 10, 22 }, { 20, 24 }, { 30, 24 }, { 92, 56 }, { 92, 66 }, { 102, 76 }, { 112, 90 }, { 112, 100 } };
	/// <summary>
	/// Number of zombie slots for each mission. Each slot holds two zombie objects, so mission 1
	/// builds 9 slots and 18 zombies, and mission 0 builds an empty group.
	/// </summary>
	static readonly int[] Zombies = { 0, 9, 12, 13, 15, 17, 15, 11, 12, 15, 15 };

	/// <summary>
	/// Obj first zeroes the local position, then At overwrites the world position. The point
	/// therefore lands at (x, Eye, z) whatever its parent's position.
	/// </summary>
	static Transform Point(string name, GameObject parent, float x, float z)
	{
		return At(Obj(name, parent), x, Eye, z).transform;
	}

	/// <summary>
	/// Each gun starts inactive under the player with a full clip. Only M1911 starts owned, and
	/// PlayerWeapons skips guns that are not owned when it switches.
	/// </summary>
	static WeaponBehavior Gun(string name, GameObject player, int clip, int ammo)
	{
		var gun = Obj(name, player, false).AddComponent<WeaponBehavior>();
		gun.transform.localPosition = Vector3.zero;
		gun.bulletsPerClip = clip;
		gun.bulletsLeft = clip;
		gun.ammo = ammo;
		gun.haveWeapon = name == "M1911";
		return gun;
	}

	static Animator Animated(GameObject go)
	{
		return go.AddComponent<Animator>();
	}

	/// <summary>
	/// A root object registered with Host.Prefab. It carries a Text showing the given message.
	/// </summary>
	static GameObject Popup(string name, string text)
	{
		var popup = Prefab(Obj(name));
		popup.AddComponent<Text>().text = text;
		return popup;
	}

	public static void Build()
	{
		Music("game_music");

		// The player starts at (0, Eye, 0), which is the spawn of missions 0 and 1.
		var player = At(Obj("Player"), 0, Eye, 0);
		player.AddComponent<Rigidbody>();
		var walker = player.AddComponent<FPSRigidBodyWalker>();
		var rotate = player.AddComponent<FPSrotateScript>();
		var move = player.AddComponent<FPSmoveScript>();
		var values = player.AddComponent<missionValues>();
		var startTurn = player.AddComponent<Mission_Start_Rotation>();
		var look = player.AddComponent<SmoothMouseLook>();
		var fps = player.AddComponent<FPSPlayer>();
		fps.hitPoints = 200;
		fps.maximumHitPoints = 200;
		var weapons = player.AddComponent<PlayerWeapons>();
		var loadout = player.AddComponent<manage_bullets>();
		var m1911 = Gun("M1911", player, 10, 150);
		var mp5 = Gun("MP5", player, 30, 60);
		var ak47 = Gun("AK47", player, 30, 45);
		var shotgun = Gun("Shotgun", player, 20, 25);
		var sniper = Gun("Sniper", player, 10, 10);
		// Slots 0 and 1 stay null, and PlayerWeapons skips null entries. With childNum 0, a switch
		// tries index 1, finds null, and then selects index 2, the M1911.
		weapons.weaponOrder = new GameObject[7];
		weapons.weaponOrder[2] = m1911.gameObject;
		weapons.weaponOrder[3] = mp5.gameObject;
		weapons.weaponOrder[4] = ak47.gameObject;
		weapons.weaponOrder[5] = shotgun.gameObject;
		weapons.weaponOrder[6] = sniper.gameObject;
		loadout.m1911Gun = m1911.gameObject;
		loadout.mp5 = mp5.gameObject;
		loadout.ak47 = ak47.gameObject;
		loadout.sniper = sniper.gameObject;
		loadout.shootgun = shotgun.gameObject;
		loadout.playerWeapon = weapons;
		loadout.player = fps;
		move.rotateScript = rotate;

		var floorA = Obj("FloorA");
		var floorB = Obj("FloorB");
		var spawnPoints = Obj("SpawnPoints");
		var lookTargets = Obj("LookTargets");
		// Both arrays are indexed by mission number, so index 0 is filled even though the canvas
		// starts from mission[1].
		values.mission = new Transform[11];
		startTurn.look = new Transform[11];
		for (int i = 0; i <= 10; i++)
		{
			values.mission[i] = Point("spawn" + i, spawnPoints, Spawns[i, 0], Spawns[i, 1]);
			startTurn.look[i] = Point("look" + i, lookTargets, Looks[i, 0], Looks[i, 1]);
		}
		values.floorA = floorA;
		values.floorB = floorB;
		startTurn.sml = look;

		// FPSmoveScript compares only x/z distance to these points, so the Eye height they share
		// has no effect on arrival.
		var route = Obj("Route");
		rotate.position1 = Point("position1", route, 0, 12);
		rotate.position2 = Point("position2", route, 10, 12);
		rotate.position3 = Point("position3", route, 10, 22);
		rotate.bathCurtons = Point("bathCurtons", route, 16, 22);
		rotate.position4 = Point("position4", route, 20, 12);
		rotate.position5 = Point("position5", route, 20, 24);
		rotate.RoomA1 = Point("RoomA1", route, 14, 24);
		rotate.position6 = Point("position6", route, 30, 24);
		rotate.RoomB1 = Point("RoomB1", route, 30, 30);
		rotate.position7 = Point("position7", route, 40, 24);
		rotate.RoomC1 = Point("RoomC1", route, 40, 30);
		rotate.position8_1 = Point("position8_1", route, 50, 24);
		rotate.position8_2 = Point("position8_2", route, 50, 32);
		rotate.position8_3 = Point("position8_3", route, 58, 32);
		rotate.position8_4 = Point("position8_4", route, 58, 40);
		rotate.position8_5 = Point("position8_5", route, 66, 40);
		rotate.position8_6 = Point("position8_6", route, 66, 48);
		rotate.position8_7 = Point("position8_7", route, 74, 48);
		rotate.position8_8 = Point("position8_8", route, 74, 56);
		rotate.position8_9 = Point("position8_9", route, 82, 56);
		rotate.pillar = Point("pillar", route, 82, 62);
		rotate.position9_1 = Point("position9_1", route, 92, 56);
		rotate.position9_2 = Point("position9_2", route, 92, 66);
		rotate.position9_3 = Point("position9_3", route, 82, 66);
		rotate.position10 = Point("position10", route, 92, 76);
		rotate.RoomA2 = Point("RoomA2", route, 86, 76);
		rotate.position11 = Point("position11", route, 102, 76);
		rotate.RoomC2 = Point("RoomC2", route, 102, 82);
		rotate.position12 = Point("position12", route, 112, 76);
		rotate.RoomB2 = Point("RoomB2", route, 112, 82);
		rotate.camCtrlStript = look;
		rotate.player = walker;
		rotate.playerWeapon = weapons;
		rotate.weaponBehaviour = m1911;
		rotate.manageBullets = loadout;
		// These sprites are created from names only. The weapon-added screen shows them when the
		// matching gun is gained.
		rotate.mp5Sprite = new Sprite("added_mp5");
		rotate.ak47Sprite = new Sprite("added_ak47");
		rotate.sniperSprite = new Sprite("added_sniper");
		rotate.shootgunSprite = new Sprite("added_shotgun");

		var ui = Obj("GameCanvas");
		ui.AddComponent<AudioSource>();
		var canvas = ui.AddComponent<buttons_control_canvas>();
		var hud = ui.AddComponent<GUIScript>();
		var escape = ui.AddComponent<pausegame_manage>();
		var sounds = ui.AddComponent<shoot_head_audio>();
		var hurt = ui.AddComponent<image_hurt>();
		var icon = ui.AddComponent<weaponchange_img_script>();

		var pause = Btn("pause", ui, canvas.Pause_Btn_Clicked).gameObject;
		// The dialogs and canvases made inactive here are shown later by the canvas scripts that
		// hold references to them.
		var pauseDialog = Obj("PauseDialog", ui, false);
		Btn("resume", pauseDialog, canvas.Resume_Btn_Clicked);
		Btn("restart", pauseDialog, canvas.Restart_Btn_Clicked);
		Btn("menu", pauseDialog, canvas.Menu_Btn_Clicked);
		Btn("missions", pauseDialog, canvas.Mission_Btn_Clicked);
		Btn("home", pauseDialog, canvas.home_Btn_Clicked);
		var complete = Obj("MissionCompleteDialog", ui, false);
		var failed = Obj("MissionFailedDialog", ui, false);
		Txt("FailedText", failed, "Mission failed");
		Btn("retry", failed, canvas.Retry_Btn_Clicked);

		var added = Obj("WeaponAddedCanvas", ui, false);
		var addedImage = Img(Obj("WeaponAddedImg", added), "added_weapon");
		Animated(addedImage.gameObject);
		var addedName = Txt("WeaponName", added);
		var addedText = Txt("CongrateTxt", added, "New weapon added");
		Animated(addedText.gameObject);
		var addedTap = Txt("TapToContinue", added, "Tap to continue");
		Animated(addedTap.gameObject);
		var congrats = Obj("CongratsCanvas", ui, false);
		var congratsImage = Img(Obj("CongratsImage", congrats), "congratulations");
		Animated(congratsImage.gameObject);
		var congratsTap = Txt("CongratsTap", congrats, "Tap to continue");
		Animated(congratsTap.gameObject);
		rotate.canvas_add_weapon = added;
		rotate.canvas_congratulation = congrats;
		// Both image fields receive the same Image component.
		rotate.setAddedWeaponImg = addedImage;
		rotate.weaponAddedImg = addedImage;
		rotate.weaponNametext = addedName;
		rotate.congrateTxt = addedText;
		rotate.tapToContinueTxt = addedTap;
		rotate.congtatesImage = congratsImage;
		rotate.congratsTapToContinue = congratsTap;

		var health = Obj("HealthSlider", ui).AddComponent<Slider>();
		var killed = Txt("KilledText", ui);
		var bullets = Txt("BulletText", ui);
		var cash = Txt("CashText", ui);
		var katana = Obj("KatanaText", ui, false);
		// Fire and reload each get two listeners in order. The first runs the canvas handler, and
		// the second presses the named input button through Host.
		var fire = Btn("fire", ui, canvas.fire_Btn_Clicked, () => Host.PressButton("Fire1"));
		var reload = Btn("reload", ui, canvas.reload_Btn_Clicked, () => Host.PressButton("Reload"));
		var change = Btn("switch", ui, canvas.Switch_Btn_Clicked);
		// Each of the three buttons gets its own Btnz_Ctrl that points back at that button's
		// object.
		foreach (var button in new[] { fire, reload, change })
			button.gameObject.AddComponent<Btnz_Ctrl>().buttonClick = button.gameObject;
		Btn("buyBullets", ui, canvas.bullet_Purchase_Btn_Clicked);
		Btn("buyHealth", ui, canvas.health_Purchase_Btn_Clicked);
		var reloadHint = Obj("ReloadHint", ui);
		Animated(reloadHint);
		// The reload hint is wired to the M1911's WeaponBehavior only.
		reloadHint.AddComponent<animation_reload_btn>().weaponBehaviour = m1911;
		var weaponIcon = Img(Obj("WeaponIcon", ui), "icon_m1911");
		var hurtPic1 = Obj("HurtPic1", ui);
		var hurtPic2 = Obj("HurtPic2", ui, false);
		var hurtCanvas = Obj("HurtCanvas", ui);
		var missionCanvas = Obj("MissionCanvas", ui, false);
		var missionScroll = Obj("MissionScroll", ui).AddComponent<ScrollRect>();
		// Adds the shared loading screen and mission sounds under the game canvas, the same way
		// MenuScene does under its root.
		MissionLoading(canvas, ui);
		// This one popup object is used by both canvas.noCash and hud.noCashText.
		var noCash = Popup("NoCashPopup", "Not enough cash");
		var purchase = Popup("PurchasePopup", "Purchased");
		purchase.AddComponent<anim_death_score>();

		canvas.pause_btn = pause;
		canvas.mission_complete_dialog = complete;
		canvas.mission_failed_dialog = failed;
		canvas.pause_game_dialog = pauseDialog;
		canvas.mission_canvas = missionCanvas;
		canvas.camera = player;
		// Mission 1's spawn, (0, Eye, 0).
		canvas.startingPoint = values.mission[1];
		canvas.fpsPlayerScript = fps;
		canvas.fpsPlayer = fps;
		canvas.noAmmo = Popup("NoAmmoPopup", "No ammo");
		canvas.reload = Popup("ReloadPopup", "Reload!");
		canvas.noCash = noCash;
		canvas.purchseText = purchase;
		canvas.playerWeapon = weapons;
		canvas.weaponAddedCanvas = added;
		canvas.congratsCanvas = congrats;
		canvas.missionScrollRect = missionScroll;

		hud.injuredImage = new Texture("injured");
		hud.fpsPlayerScript = fps;
		hud.fpsPlayer = fps;
		hud.health = health;
		hud.katanaActivateText = katana;
		hud.reloadBtnDisableForKatana = reload.gameObject;
		hud.text_Killed = killed;
		hud.text_bullet = bullets;
		hud.text_cash = cash;
		hud.noCashText = noCash;

		escape.canvas = canvas;
		escape.missionFailedDialog = failed;

		sounds.head_shot = Clip("head_shot");
		sounds.hurt_sound = Clip("hurt");
		sounds.hurt_Canvas = hurtCanvas;
		sounds.missionFailed = failed;
		sounds.zoozoooSound = Clip("zoozooo");
		sounds.purchaseSound = Clip("purchase");
		sounds.noCashSound = Clip("no_cash");

		hurt.pic1 = hurtPic1;
		hurt.pic2 = hurtPic2;

		// gun and gunImg are parallel arrays: entry i of one belongs with entry i of the other.
		// Their order is weaponOrder's order shifted down by two.
		icon.gun = new[] { m1911.gameObject, mp5.gameObject, ak47.gameObject, shotgun.gameObject, sniper.gameObject };
		icon.gunImg = new[] { new Sprite("icon_m1911"), new Sprite("icon_mp5"), new Sprite("icon_ak47"), new Sprite("icon_shotgun"), new Sprite("icon_sniper") };
		icon.img = weaponIcon;

		var zombies = Obj("Zombies");
		var trigger = zombies.AddComponent<triger_zombie_activation>();
		// position[m] is mission m's zombie group. Every group is built inactive.
		trigger.position = new GameObject[11];
		for (int m = 0; m <= 10; m++)
		{
			var group = Obj("group" + m, zombies, false);
			trigger.position[m] = group;
			// Mission 0 gets a zero-length array, so its group has no slots.
			var slots = new GameObject[Zombies[m]];
			for (int k = 0; k < slots.Length; k++)
			{
				// Slots are spread evenly on a circle of radius 20 around the mission's spawn,
				// offset by half a step. For mission 1 with 9 slots, k = 0 gives an angle of 20°,
				// placing slot1_0 at about (6.84, 0, 18.79).
				double angle = 2 * Math.PI * (k + 0.5) / slots.Length;
				slots[k] = At(Obj("slot" + m + "_" + k, group), Spawns[m, 0] + 20 * (float)Math.Sin(angle), 0, Spawns[m, 1] + 20 * (float)Math.Cos(angle));
				var choice = slots[k].AddComponent<randomZombieAcrivate>();
				// Each slot holds two inactive zombie objects, named with suffix a and b, at
				// choice.zombie[0] and choice.zombie[1].
				choice.zombie = new GameObject[2];
				for (int v = 0; v < 2; v++)
				{
					var zombie = Obj("zombie" + m + "_" + k + (v == 0 ? "a" : "b"), slots[k], false);
					var control = zombie.AddComponent<ZombiCtrlScript>();
					control.player = player.transform;
					control.canvas = canvas;
					var head = Obj("head", zombie);
					// Program.Shoot aims at the first SphereCollider among a target's children. On
					// a zombie, that is this head collider at Eye height.
					head.transform.localPosition = new Vector3(0, Eye, 0);
					head.AddComponent<SphereCollider>().radius = 0.3f;
					head.AddComponent<shoot_head>().zombiCtrlScr = control;
					choice.zombie[v] = zombie;
				}
			}
			// Receives the slots in the same order as the circle positions computed above.
			group.AddComponent<zombiez_first_randomPOs>().zombiePosition = slots;
		}
	}
}
