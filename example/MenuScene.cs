// Scene 1, the menu, as its scene file would hold it: every menu script on its object, every field wired.
using System;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static class MenuScene
{
	public static void Build()
	{
		Music("menu_music");
		Obj("Preferences").AddComponent<preferences_set>();
		Obj("Ads").AddComponent<adsShow>();

		var root = Obj("Canvas");
		root.AddComponent<AudioSource>();
		var canvas = root.AddComponent<buttons_control_canvas>();
		var switcher = root.AddComponent<switch_Canvas_script_Menu>();
		var jingles = root.AddComponent<ZooZooo_StampSoundScript>();
		var canvasSwitch = root.AddComponent<canvasGAmeSwitch>();

		var menu = Obj("MenuCanvas", root);
		menu.AddComponent<Animator>();
		var menuAnimation = menu.AddComponent<animation_play_back>();
		// Each Btn call registers the named canvas method as the button's only listener.
		var play = Btn("play", menu, canvas.Play_Btn_Clicked);
		var setting = Btn("setting", menu, canvas.setting_Btn_Clicked);
		var help = Btn("help", menu, canvas.help_Btn_Clicked);
		var more = Btn("more", menu, canvas.more_Btn_Clicked);
		var share = Btn("share", menu);
		var scroll = Obj("ScrollView", menu).AddComponent<ScrollRect>();

		var missions = Obj("MissionCanvas", root, false);
		var missionScroll = Obj("MapScroll", missions).AddComponent<ScrollRect>();
		// The map is built directly with a RectTransform so that the cast at the end of Build is
		// valid. Unlike Obj, this line does not reset its local position.
		var map = new GameObject("Map", typeof(RectTransform));
		map.transform.parent = missions.transform;
		var zoom = map.AddComponent<mission_Zoom_Script>();
		// At sets a world position, so the background sits at (400, 240, 0) whatever the map's
		// position.
		var background = At(Obj("MapBackground", map), 400, 240, 0);
		// Entry i is the handler for mission i + 1's marker.
		Action[] missionClicked = {
			canvas.mission_1_Btn_Clicked, canvas.mission_2_Btn_Clicked, canvas.mission_3_Btn_Clicked, canvas.mission_4_Btn_Clicked,
			canvas.mission_5_Btn_Clicked, canvas.mission_6_Btn_Clicked, canvas.mission_7_Btn_Clicked, canvas.mission_8_Btn_Clicked,
			canvas.mission_9_Btn_Clicked, canvas.mission_10_Btn_Clicked };
		var markers = new Image[10];
		var unlocked = new Sprite[10];
		// Index 0 stays null, so each marker's index in zoomObj equals its mission number.
		zoom.zoomObj = new Transform[11];
		mission_activation_anim first = null;
		for (int i = 0; i < 10; i++)
		{
			var marker = Btn("mission" + (i + 1), background, missionClicked[i]).gameObject;
			// Markers step 65 units to the right and alternate between y 150 and y 330. For
			// example, mission 4 (i = 3) sits at (295, 330).
			At(marker, 100 + 65 * i, i % 2 == 0 ? 150 : 330, 0);
			// Each marker starts with its locked sprite. unlocked holds the matching unlocked
			// sprite at the same index.
			markers[i] = Img(marker, "mission" + (i + 1) + "_lock");
			unlocked[i] = new Sprite("mission" + (i + 1) + "_unlock");
			var animator = marker.AddComponent<Animator>();
			animator.enabled = false;
			var activation = marker.AddComponent<mission_activation_anim>();
			activation.anim = animator;
			// Every activation component gets an empty image array. Only mission 1's component
			// later receives the full marker and sprite arrays.
			activation.img = new Image[0];
			// Keeps mission 1's component, because first is only null on the first pass.
			first = first ?? activation;
			zoom.zoomObj[i + 1] = marker.transform;
		}
		first.img = markers;
		first.activeImg = unlocked;
		first.missionCanvas = missions;
		first.menuCanvas = menu;
		Btn("back", missions, canvas.Back_Btn_Clicked);

		var settings = Obj("SettingDialog", root, false);
		settings.AddComponent<Animator>();
		// Two sound_manage_Script components are added. The one here has isAnimator set, and the
		// one on SoundPanel holds the buttons and the on and off sprites.
		settings.AddComponent<sound_manage_Script>().isAnimator = true;
		var music = Btn("music", settings, canvas.music_Btn_Clicked);
		var sound = Btn("sound", settings, canvas.sound_Btn_Clicked);
		Img(music.gameObject, "icon_on");
		Img(sound.gameObject, "icon_on");
		Btn("settingExit", settings, canvas.sound_Exit_Btn_Clicked);
		var soundPanel = Obj("SoundPanel", settings).AddComponent<sound_manage_Script>();
		soundPanel.soundBtn = sound.gameObject;
		soundPanel.musicBtn = music.gameObject;
		// Index 0 is the on icon and index 1 the off icon.
		soundPanel.soundImg = new[] { new Sprite("icon_on"), new Sprite("icon_off") };

		var helpDialog = Obj("HelpDialog", root, false);
		helpDialog.AddComponent<Animator>();
		helpDialog.AddComponent<managehelp>();
		Btn("helpExit", helpDialog, canvas.help_Exit_Btn_Clicked);

		var quit = Obj("QuitDialog", root, false);
		Txt("QuitText", quit, "Quit the game?");
		Btn("yes", quit, canvas.yes_Quit_Btn_Clicked);
		Btn("no", quit, canvas.no_Quit_Btn_Clicked);

		MissionLoading(canvas, root);

		// Three fade prefabs are made. FadeOut goes from clear to black over 1.5 s, FadeIn lasts 1
		// s, and ZoomFade goes from clear to black over 2 s.
		var fadeOut = Prefab(Obj("FadeOut"));
		var toBlack = fadeOut.AddComponent<anim_fade>();
		toBlack.startColor = new Color(0, 0, 0, 0);
		toBlack.endColor = new Color(0, 0, 0, 1);
		toBlack.duration = 1.5f;
		var fadeIn = Prefab(Obj("FadeIn"));
		fadeIn.AddComponent<anim_fade1>().duration = 1;
		var zoomFade = Prefab(Obj("ZoomFade"));
		var zoomToBlack = zoomFade.AddComponent<anim_fade2>();
		zoomToBlack.startColor = new Color(0, 0, 0, 0);
		zoomToBlack.endColor = new Color(0, 0, 0, 1);
		zoomToBlack.duration = 2;

		canvas.setting_dialog = settings;
		canvas.help_dialog = helpDialog;
		canvas.mission_canvas = missions;
		canvas.quitCanvas = quit;
		canvas.settingBtn = setting;
		canvas.helpBtn = help;
		canvas.playBtn = play;
		canvas.shareBtn = share;
		canvas.moreBtn = more;
		canvas.scrollRect = scroll;
		canvas.missionScrollRect = missionScroll;

		menuAnimation.quitCanvas = quit;
		menuAnimation.settingCanvas = settings;
		menuAnimation.helpCancas = helpDialog;
		menuAnimation.canvas_btn = canvas;
		menuAnimation.settingBtn = setting;
		menuAnimation.helpBtn = help;
		menuAnimation.playBtn = play;
		menuAnimation.moreBtn = more;
		menuAnimation.shareBtn = share;

		switcher.fadeOutPrefeb = fadeOut;
		switcher.fadeInPrefeb = fadeIn;
		switcher.menuCanvas = menu;
		switcher.missionCanvas = missions;

		jingles.menuCanvas = menu;
		jingles.missionCanvas = missions;
		jingles.zoozooo = Clip("zoozooo");
		jingles.stamp = Clip("stamp");

		canvasSwitch.mission_canvas = missions;
		canvasSwitch.menu_canvas = menu;

		// This cast succeeds only because the map was created with a RectTransform.
		zoom.rectTrans = (RectTransform)map.transform;
		zoom.background = background.transform;
		zoom.fadeoutPrefeb = zoomFade;
		zoom.missionCanvas = missions;
		zoom.menuCanvas = menu;
	}
}
