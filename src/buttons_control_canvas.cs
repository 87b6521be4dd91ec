/*
 * Runs the game's menu and in-game buttons. The public ...Clicked handlers flip shared static
 * flags, toggle dialogs, enable or disable other buttons, and ask AdsManager to show or hide ads.
 * Starting a mission writes a kill count, saved cash and a route index into other scripts' static
 * fields, then loads scene 2 asynchronously: at once, or after Invoke delays when scene 1 is the
 * loaded scene. Update watches that pending load to animate the loading caption and progress
 * slider. The missionStart and isBackBtnClicked flags gate the mission handlers, so Restart, Play
 * and Back clear or set them before a mission handler will run again.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttons_control_canvas : MonoBehaviour {
	
	public bool hide_baner;

	public GameObject pause_btn;
	public GameObject mission_complete_dialog;
	public GameObject mission_failed_dialog;
	public GameObject pause_game_dialog;
	public GameObject setting_dialog;
	public GameObject help_dialog;
	public GameObject mission_canvas;
	public GameObject loadingImg;
	public GameObject quitCanvas;
	public Slider slider;
	/// <summary>
	/// isPaused and the is...Clicked flags below are static, so one value is shared by every
	/// instance, is reachable from other classes, and keeps its value across scene loads until some
	/// code resets it.
	/// </summary>
	public static bool isPaused;

	public GameObject camera;
	public Transform startingPoint;

	public static bool isPlayBtnClicked;
	public static bool isPauseBtnClicked;
	public static bool isBackBtnClicked;
	public static bool isSettingBtnClicked;
	public static bool isHelpBtnClicked;
	public static bool isSoundExitBtnClicked;
	public static bool isHelpExitBtnClicked;
	public static bool isSoundBtnClicked;
	public static bool isMusicBtnClicked;
	public static bool isQuitCanvasShow;

	/// <summary>
	/// Null until a mission handler or waitForLoadLevel starts the async load of scene 2; Update
	/// treats a non-null value as the signal to animate the loading screen.
	/// </summary>
	private AsyncOperation ao;

	public static bool isMission_1_BtnClicked;
	public static bool isMission_2_BtnClicked;
	public static bool isMission_3_BtnClicked;
	public static bool isMission_4_BtnClicked;
	public static bool isMission_5_BtnClicked;
	public static bool isMission_6_BtnClicked;
	public static bool isMission_7_BtnClicked;
	public static bool isMission_8_BtnClicked;
	public static bool isMission_9_BtnClicked;
	public static bool isMission_10_BtnClicked;

	public AudioClip missionSound;
	public AudioClip unlockMissionSound;

	public GameObject LoadingCanvas;
	public Text loadingText;
	/// <summary>
	/// Index into txt for the current loading caption, wrapping from 3 back to 0.
	/// </summary>
	private int txtIndex;
	/// <summary>
	/// Frame counter for the caption; Update advances txtIndex only on the frame it finds this at
	/// 10, so each caption stays up for 11 frames (10 increments plus the frame that resets it to
	/// 0).
	/// </summary>
	private int loadingTime;
	private string[] txt = new string[]{"Loading.", "Loading..", "Loading...", "Loading...."};

	/// <summary>
	/// Number of the last mission started, 1 to 10; Restart_Btn_Clicked uses it to rerun the
	/// matching mission handler and Retry_Btn_Clicked copies it into moveTONextPoint.index.
	/// </summary>
	public static int noOfMissionStart=1;

	public FPSPlayer fpsPlayerScript;
	public GameObject noAmmo;
	public GameObject reload;

	public GameObject noCash;
	public GameObject purchseText;
	public static bool isPurchase;
	public static bool isNoEnoughCash;

	public PlayerWeapons playerWeapon;
	public GameObject weaponAddedCanvas;
	public GameObject congratsCanvas;

	/// <summary>
	/// Set by a mission handler once its mission begins loading; while true every mission handler
	/// takes its locked branch and Back_Btn_Clicked does nothing, until Restart_Btn_Clicked or
	/// Play_Btn_Clicked clears it.
	/// </summary>
	private bool missionStart = false;

	public FPSPlayer fpsPlayer;

	//scroll nutton allow only in main screen as otherwise ot hide other screen elements

	public Button settingBtn;
	public Button helpBtn;
	public Button playBtn;
	public Button shareBtn;
	public Button moreBtn;
	public ScrollRect scrollRect;
	public ScrollRect missionScrollRect;

	public AudioClip noAmmoSound;

	private bool temp = true;

	private float myTimer;

	public GameObject[] moreGamesList;

	// Use this for initialization
	void Start () {

		// Clears the shared flags each time an instance starts, since static values carry over
		// from the previous scene; isPlayBtnClicked, isBackBtnClicked, isHelpExitBtnClicked,
		// isQuitCanvasShow, isPurchase and isNoEnoughCash are left as they were.
		isPaused = false;
		isPauseBtnClicked= false;
		isSettingBtnClicked = false;
		isHelpBtnClicked = false;
		isSoundExitBtnClicked = false;
		isSoundExitBtnClicked = false;
		isSoundBtnClicked = false;
		isMusicBtnClicked = false;
		isMission_1_BtnClicked = false;
		isMission_2_BtnClicked = false;
		isMission_3_BtnClicked = false;
		isMission_4_BtnClicked = false;
		isMission_5_BtnClicked = false;
		isMission_6_BtnClicked = false;
		isMission_7_BtnClicked = false;
		isMission_8_BtnClicked = false;
		isMission_9_BtnClicked = false;
		isMission_10_BtnClicked = false;

		// The saved sound-effect setting replaces MyAudioSettings.soundEffects only when the key
		// exists; otherwise the current value stays.
		if(PlayerPrefs.HasKey("DeathSoundEffect"))
		{
			MyAudioSettings.soundEffects = PlayerPrefs.GetInt("DeathSoundEffect");
		}
		AdsManager.SharedObject().ShowBanner();
	}
	
	// Update is called once per frame
	void Update () {

		myTimer += Time.deltaTime;

		// ao.progress runs from 0 to 1 as the load proceeds; while a load is pending the slider
		// mirrors it every frame and the caption cycles through the four txt entries.
		if(ao != null)
		{
			loadingText.text = txt[txtIndex];
			// Example: from loadingTime 0, ten frames raise it to 10, and the eleventh moves to
			// the next caption and resets it, so the four captions repeat every 44 frames.
			if(loadingTime<10)
			{
				loadingTime++;
			}
			else
			{
				// Keeps txtIndex within 0..3 so txt[txtIndex] never goes past the end of the four-entry
				// array.
				if(txtIndex!=3)
				{
					txtIndex++;
				}
				else
				{
					txtIndex=0;
				}
				loadingTime = 0;
			}
			slider.value = ao.progress;
		}
	}

	public void Pause_Btn_Clicked()
	{
		// The pause dialog opens only while neither the weapon-added nor the congratulations
		// canvas is showing, but the interstitial and banner calls below run in either case.
		if(!weaponAddedCanvas.activeSelf && !congratsCanvas.activeSelf)
		{
			pause_btn.SetActive(false);
			pause_game_dialog.SetActive(true);
			// Slows game time to a tiny fraction rather than zero; Resume, Menu, Retry, home and
			// the mission handlers set it back to 1.
			Time.timeScale = 0.00001f;
			isPaused = true;
			isPauseBtnClicked = true;
			PlaySound.PauseBgMusic();
		}
		// The banner is shown with the pause dialog and hidden again by Resume_Btn_Clicked.
		AdsManager.SharedObject().ShowAdmobInterstitial();
		AdsManager.SharedObject().ShowBanner();
	}

	public void Resume_Btn_Clicked()
	{
		pause_btn.SetActive(true);
		pause_game_dialog.SetActive(false);
		isPaused = false;
		Time.timeScale = 1.00f;
		isPauseBtnClicked = false;
		PlaySound.BgMusicCheck();

		AdsManager.SharedObject().HideBanner();
	}

	public void Restart_Btn_Clicked()
	{
		pause_game_dialog.SetActive(false);
		mission_complete_dialog.SetActive(false);
		pause_btn.SetActive(false);
		
		switch_Canvas_script_Menu.returnFromGame = true;
		
		// Clearing isBackBtnClicked and missionStart is what lets the mission handler below pass
		// its guard; with either still set, the call would fall into the locked branch and only
		// play the locked sound.
		isBackBtnClicked = false;
		missionStart = false;

		// Reruns the handler for the last mission started, so a restart reloads that mission with
		// its preset counters and saved cash; a value outside 1 to 10 starts nothing. When the
		// loaded scene is not index 1, that handler starts the scene 2 load at once.
		if(noOfMissionStart == 1)
		{
			mission_1_Btn_Clicked();
		}
		else if(noOfMissionStart == 2)
		{
			mission_2_Btn_Clicked();
		}
		else if(noOfMissionStart == 3)
		{
			mission_3_Btn_Clicked();
		}
		else if(noOfMissionStart == 4)
		{
			mission_4_Btn_Clicked();
		}
		else if(noOfMissionStart == 5)
		{
			mission_5_Btn_Clicked();
		}
		else if(noOfMissionStart == 6)
		{
			mission_6_Btn_Clicked();
		}
		else if(noOfMissionStart == 7)
		{
			mission_7_Btn_Clicked();
		}
		else if(noOfMissionStart == 8)
		{
			mission_8_Btn_Clicked();
		}
		else if(noOfMissionStart == 9)
		{
			mission_9_Btn_Clicked();
		}
		else if(noOfMissionStart == 10)
		{
			mission_10_Btn_Clicked();
		}

		AdsManager.SharedObject().HideBanner();
	}

	void hideMyAds()
	{
	}

	public void Menu_Btn_Clicked()
	{
		Time.timeScale = 1f;
		// Stores 2 under "MissionMenu", where Mission_Btn_Clicked stores 1, before scene 1 is
		// loaded.
		PlayerPrefs.SetInt("MissionMenu", 2);
		isPlayBtnClicked = false;
		isBackBtnClicked = true;
		ZooZooo_StampSoundScript.isDoneZooZooo = false;
		switch_Canvas_script_Menu.returnFromGame = true;
		AdsManager.SharedObject().HideBanner();

		// Application.LoadLevel returns to this method, so the back-flag call and the interstitial
		// below still run after the load request.
		Application.LoadLevel(1);
		
		// Back_Btn_Clicked writes its menu flags only while missionStart is false on this
		// instance.
		Back_Btn_Clicked();

		AdsManager.SharedObject().ShowAdmobInterstitial();
	}
	
	public void Mission_Btn_Clicked()
	{
		Time.timeScale = 1f;
		// Mirror of Menu_Btn_Clicked: stores 1 under "MissionMenu" and sets the play flag rather
		// than the back flag before scene 1 loads.
		PlayerPrefs.SetInt("MissionMenu", 1);
		isBackBtnClicked = false;
		isPlayBtnClicked = true;
		ZooZooo_StampSoundScript.isDoneZooZooo = true;
		canvasGAmeSwitch.flag = false;
		switch_Canvas_script_Menu.returnFromGame = true;
		Application.LoadLevel(1);
		

		// When neither help nor settings is flagged, Play_Btn_Clicked also clears missionStart, so
		// the mission handlers accept a new pick.
		Play_Btn_Clicked();
		// move to mission list selection
	}

	public void Retry_Btn_Clicked()
	{
		// Resets the kill count and cash to 0 and every FPSmoveScript position flag before scene 1
		// reloads, whereas the mission handlers restore each mission's preset count and saved
		// cash.
		mission_failed_dialog.SetActive(false);
		pause_btn.SetActive(true);
		Time.timeScale = 1f;
		ZombiCtrlScript.noOfDeath = 0;
		ZombiCtrlScript.noOfCash = 0f;
		setPositionZombie();
		moveTONextPoint.index = noOfMissionStart;
		
		Application.LoadLevel(1);
		isPlayBtnClicked = true;
		isPaused = false;

		// Turns the camera toward startingPoint and zeroes the SmoothMouseLook angles, so view
		// rotation restarts from that facing.
		camera.transform.LookAt(startingPoint);
		SmoothMouseLook.rotationX = 0f;
		SmoothMouseLook.rotationY = 0f;

		PlaySound.BgMusicCheck();
	}

	/// <summary>
	/// Clears all 24 FPSmoveScript position flags, from position1 through position12.
	/// </summary>
	void setPositionZombie()
	{
		FPSmoveScript.position1 = false;
		FPSmoveScript.position2 = false;
		FPSmoveScript.position3 = false;
		FPSmoveScript.position4_1 = false;
		FPSmoveScript.position4_2 = false;
		FPSmoveScript.position5 = false;
		FPSmoveScript.position6 = false;
		FPSmoveScript.position7 = false;
		FPSmoveScript.position8_1 = false;
		FPSmoveScript.position8_2 = false;
		FPSmoveScript.position8_3 = false;
		FPSmoveScript.position8_4 = false;
		FPSmoveScript.position8_5 = false;
		FPSmoveScript.position8_6 = false;
		FPSmoveScript.position8_7 = false;
		FPSmoveScript.position8_8 = false;
		FPSmoveScript.position8_9 = false;
		FPSmoveScript.position9_1 = false;
		FPSmoveScript.position9_2 = false;
		FPSmoveScript.position9_3 = false;
		FPSmoveScript.position10_1 = false;
		FPSmoveScript.position10_2 = false;
		FPSmoveScript.position11 = false;
		FPSmoveScript.position12 = false;
	}

	public void Switch_Btn_Clicked()
	{
		weaponchange_img_script.weapon_Change = true;
	}
	
	public void Play_Btn_Clicked()
	{
		// Ignored while help or settings is open; otherwise records the play choice, saves 2 under
		// "MenuAnim" where Back and home save 1, and clears missionStart.
		if(!isHelpBtnClicked && !isSettingBtnClicked)
		{
			PlayerPrefs.SetInt("MenuAnim", 2);
			isPlayBtnClicked = true;
			isBackBtnClicked = false;
			isSoundExitBtnClicked = false;
			isSoundExitBtnClicked = false;
			missionStart = false;

			
			AdsManager.SharedObject().ShowAdmobInterstitial();

			AdsManager.SharedObject().HideBanner();
		}
	}
	
	public void setting_Btn_Clicked()
	{
		// Works as a toggle: a second press while settings is open closes it through
		// sound_Exit_Btn_Clicked; the press is ignored while help is open or play is chosen.
		if(!isHelpBtnClicked && !isPlayBtnClicked)
		{
			if(isSettingBtnClicked)
			{
				sound_Exit_Btn_Clicked();
			}
			else
			{
				isSettingBtnClicked = true;
				isSoundExitBtnClicked = false;
				
				setting_dialog.SetActive(true);
				// While settings is open only settingBtn stays enabled, so it is the one main
				// button able to close the dialog, and the main scroll view is frozen.
				settingBtn.enabled = true;
				shareBtn.enabled = false;
				playBtn.enabled = false;
				helpBtn.enabled = false;
				moreBtn.enabled = false;
				AdsManager.SharedObject().ShowAdmobInterstitial();
				scrollRect.enabled = false;
			}
		}
		
	}
	
	public void sound_Exit_Btn_Clicked()
	{
		isSoundExitBtnClicked = true;
		isSettingBtnClicked = false;
		
		settingBtn.enabled = true;
		shareBtn.enabled = true;
		playBtn.enabled = true;
		helpBtn.enabled = true;
		moreBtn.enabled = true;
		scrollRect.enabled = true;
		
		// The buttons and scroll view come back at once, but the dialog is hidden 0.5 seconds
		// later through waitForSoundDialog; Invoke counts scaled time, so a near-zero time scale
		// stretches that delay.
		Invoke("waitForSoundDialog", 0.5f);
	}
	
	public void Back_Btn_Clicked()
	{
		// Acts only before a mission has started on this instance; saves 1 under "MenuAnim" and
		// marks back as chosen.
		if(!missionStart)
		{
			PlayerPrefs.SetInt("MenuAnim", 1);
			isBackBtnClicked = true;
			isPlayBtnClicked = false;
			isSoundExitBtnClicked = false;
		}
	}
	
	
	public void home_Btn_Clicked()
	{
		PlayerPrefs.SetInt("MenuAnim", 1);
		isBackBtnClicked = true;
		isPlayBtnClicked = false;
		isSoundExitBtnClicked = false;
		// Restores normal time, which the pause handler leaves near zero, before reloading scene
		// 1.
		Time.timeScale = 1f;
		switch_Canvas_script_Menu.returnFromGame = true;
		// Restores the saved sound-effect setting only when one exists, as Start does.
		if(PlayerPrefs.HasKey("DeathSoundEffect"))
		{
			MyAudioSettings.soundEffects = PlayerPrefs.GetInt("DeathSoundEffect");
		}
		AdsManager.SharedObject().ShowAdmobInterstitial();
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Closes the quit prompt and re-enables the five main buttons; the scroll views keep whatever
	/// state they had.
	/// </summary>
	public void no_Quit_Btn_Clicked()
	{
		quitCanvas.SetActive(false);
		isHelpBtnClicked = false;
		isQuitCanvasShow = false;
		
		
		settingBtn.enabled = true;
		helpBtn.enabled = true;
		playBtn.enabled = true;
		moreBtn.enabled= true;
		shareBtn.enabled = true;

		PlaySound.BgMusicCheck();
	}

	public void yes_Quit_Btn_Clicked()
	{
		Application.Quit();
	}

	public void help_Btn_Clicked()
	{
		// Same toggle pattern as settings: a second press closes help, and the press is ignored
		// while settings is open or play is chosen.
		if(!isSettingBtnClicked && !isPlayBtnClicked)
		{
			if(isHelpBtnClicked)
			{
				help_Exit_Btn_Clicked();
			}
			else
			{
				isHelpBtnClicked = true;
				isHelpExitBtnClicked = false;
				
				help_dialog.SetActive(true);
				settingBtn.enabled = false;
				shareBtn.enabled = false;
				playBtn.enabled = false;
				// helpBtn stays enabled so the same button can close the dialog.
				helpBtn.enabled = true;
				moreBtn.enabled = false;
				AdsManager.SharedObject().ShowAdmobInterstitial();
				scrollRect.enabled = false;
			}
		}
		
	}

	public void help_Exit_Btn_Clicked()
	{
		isHelpExitBtnClicked = true;
		isHelpBtnClicked = false;
		
		settingBtn.enabled = true;
		shareBtn.enabled = true;
		playBtn.enabled = true;
		helpBtn.enabled = true;
		moreBtn.enabled = true;
		scrollRect.enabled = true;
		
		// As with settings, the buttons return at once and waitForHelpDialog hides the dialog 0.5
		// seconds of scaled time later.
		Invoke("waitForHelpDialog", 0.5f);
	}

	public void reload_Btn_Clicked()
	{
		// The current weapon is weaponOrder[childNum]; it counts as empty only when ammo plus
		// bulletsLeft is 0, so 0 + 0 shows the prompt while 0 + 7 shows nothing.
		if(playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo
		   +playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().bulletsLeft == 0)
		{
			// Spawns the no-ammo prompt at this object's position and destroys it 0.4 seconds
			// later; the sound plays only when soundEffects is 1.
			GameObject temp = (GameObject)Instantiate(noAmmo, this.transform.position,this.transform.rotation);
			Destroy(temp, 0.4f);
			if(MyAudioSettings.soundEffects==1)
				this.GetComponent<AudioSource>().PlayOneShot(noAmmoSound, 1.0f);
		}
	}

	public void more_Btn_Clicked()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games+Studio");
	}

	public void fire_Btn_Clicked()
	{
		// Checks the same empty condition first; only when the weapon still holds ammo does the
		// static WeaponBehavior.noAmmo flag pick the reload prompt, shown for 0.5 seconds.
		if(playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo
		   +playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().bulletsLeft == 0)
		{
			GameObject temp = (GameObject)Instantiate(noAmmo, this.transform.position,
			                                          this.transform.rotation);
			Destroy(temp, 0.4f);
		}
		else if(WeaponBehavior.noAmmo)
		{
			GameObject temp = (GameObject)Instantiate(reload, this.transform.position,
			                                          this.transform.rotation);
			Destroy(temp, 0.5f);
		}
	}

	public void bullet_Purchase_Btn_Clicked()
	{
		// Each ammo purchase costs 200 cash, and the amount added depends on the weapon object's
		// name: M1911 10, MP5 30, AK47 20, Sniper and Shotgun 5. Example: an MP5 with 350 cash
		// gains 30 ammo and leaves 150.
		if(ZombiCtrlScript.noOfCash >= 200)
		{
			if(playerWeapon.weaponOrder[playerWeapon.childNum].name == "M1911")
			{
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 10;
				ZombiCtrlScript.noOfCash -= 200;
			}
			else if(playerWeapon.weaponOrder[playerWeapon.childNum].name == "MP5")
			{
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 30;
				ZombiCtrlScript.noOfCash -= 200;
			}
			else if(playerWeapon.weaponOrder[playerWeapon.childNum].name == "AK47")
			{
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 20;
				ZombiCtrlScript.noOfCash -= 200;
			}
			else if(playerWeapon.weaponOrder[playerWeapon.childNum].name == "Sniper")
			{
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 5;
				ZombiCtrlScript.noOfCash -= 200;
			}
			else if(playerWeapon.weaponOrder[playerWeapon.childNum].name == "Shotgun")
			{
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 5;
				ZombiCtrlScript.noOfCash -= 200;
			}


			// isPurchase and isNoEnoughCash are set here and in the health handler, and nothing in
			// this class clears them.
			GameObject temp = (GameObject)Instantiate(purchseText, this.transform.position,
			                                          this.transform.rotation);
			Destroy(temp, 0.5f);
			isPurchase = true;
		}
		else 
		{
			// Below 200 cash nothing is bought; the no-cash prompt shows for 0.5 seconds and
			// isNoEnoughCash is set.
			GameObject temp = (GameObject)Instantiate(noCash, this.transform.position,
			                                          this.transform.rotation);
			Destroy(temp, 0.5f);
			isNoEnoughCash = true;
		}
	}

	public void health_Purchase_Btn_Clicked()
	{
		// Health can be bought only while hitPoints is below maximumHitPoints; at full health the
		// press does nothing, not even the no-cash prompt.
		if(fpsPlayer.hitPoints < fpsPlayer.maximumHitPoints)
		{
			if(ZombiCtrlScript.noOfCash >= 200)
			{
				// The 50 points go into GUIScript.tempHitPoint rather than fpsPlayer.hitPoints,
				// for 200 cash.
				GUIScript.tempHitPoint += 50f;
				ZombiCtrlScript.noOfCash -= 200;
				GameObject temp = (GameObject)Instantiate(purchseText, this.transform.position,
				                                          this.transform.rotation);
				Destroy(temp, 0.5f);
				isPurchase = true;
			}
			else 
			{
				GameObject temp = (GameObject)Instantiate(noCash, this.transform.position,
				                                          this.transform.rotation);
				Destroy(temp, 0.5f);
				isNoEnoughCash = true;
			}
		}
	}

	public void mission_1_Btn_Clicked()
	{
		// A mission runs only when mission_activation_anim.unlockPoint has reached its number and
		// neither back nor an earlier mission start is recorded; mission 3, for example, needs
		// unlockPoint of 3 or more.
		if(mission_activation_anim.unlockPoint >= 1 && !isBackBtnClicked && !missionStart)
		{
			// From scene 1 the load is staggered with Invoke: the loading image appears after 2
			// seconds and scene 2 starts loading after 2.5; from any other scene both happen at
			// once.
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				// Starts loading scene 2 in the background; storing the operation in ao is what
				// makes Update drive the slider and caption.
				ao = Application.LoadLevelAsync(2);

				slider.value = ao.progress;

			}
			// Each mission handler sets the same shared state with its own values: the mission
			// number, a starting kill count, the cash saved under "player_cash_" plus the number,
			// and a moveTONextPoint index; mission 1 uses 0 kills and index 0.
			isMission_1_BtnClicked = true;
			noOfMissionStart = 1;
			Time.timeScale = 1f;
			ZombiCtrlScript.noOfDeath = 0;
			// GetFloat returns 0 when no cash has been saved under this key.
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_1");
			moveTONextPoint.index = 0;
			// Setting missionStart and disabling the mission scroll view block a second mission
			// pick while this one loads.
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			// Locked missions, or any pick after a mission start or a back choice, only play
			// unlockMissionSound.
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_2_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 2 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_2_BtnClicked = true;
			noOfMissionStart = 2;
			// Mission 2 starts the kill count at 9 and the route index at 1; missions 3 to 8 use
			// kill presets of 21, 34, 49, 66, 81 and 92.
			ZombiCtrlScript.noOfDeath = 9;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_2");
			moveTONextPoint.index = 1;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_3_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 3 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_3_BtnClicked = true;
			noOfMissionStart = 3;
			ZombiCtrlScript.noOfDeath = 21;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_3");
			moveTONextPoint.index = 2;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_4_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 4 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_4_BtnClicked = true;
			noOfMissionStart = 4;
			ZombiCtrlScript.noOfDeath = 34;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_4");
			moveTONextPoint.index = 4;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_5_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 5 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_5_BtnClicked = true;
			noOfMissionStart = 5;
			ZombiCtrlScript.noOfDeath = 49;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_5");
			moveTONextPoint.index = 5;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_6_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 6 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_6_BtnClicked = true;
			noOfMissionStart = 6;
			ZombiCtrlScript.noOfDeath = 66;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_6");
			moveTONextPoint.index = 8;
			// From mission 6 on, toggleFloorLights.temp is also set true.
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_7_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 7 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_7_BtnClicked = true;
			noOfMissionStart = 7;
			ZombiCtrlScript.noOfDeath = 81;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_7");
			moveTONextPoint.index = 9;
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_8_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 8 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_8_BtnClicked = true;
			noOfMissionStart = 8;
			ZombiCtrlScript.noOfDeath = 92;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_8");
			moveTONextPoint.index = 10;
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_9_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 9 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_9_BtnClicked = true;
			noOfMissionStart = 9;
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_9");
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}
	
	public void mission_10_Btn_Clicked()
	{
		if(mission_activation_anim.unlockPoint >= 10 && !isBackBtnClicked && !missionStart)
		{
			if(Application.loadedLevel == 1)
			{
				Invoke("waitForShowLoadingImg", 2f);
				Invoke("waitForLoadLevel", 2.5f);
			}
			else
			{
				mission_canvas.SetActive(false);
				loadingImg.SetActive(true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1f;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_10_BtnClicked = true;
			noOfMissionStart = 10;
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_10");
			PlaySound.PlayClipAtPoint(missionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
		else
		{
			PlaySound.PlayClipAtPoint(unlockMissionSound, this.transform.position,MyAudioSettings.soundEffects);
		}
	}

	/// <summary>
	/// First delayed step of a load from scene 1; besides swapping the mission canvas for the
	/// loading image, it sets hide_baner.
	/// </summary>
	void waitForShowLoadingImg()
	{
		hide_baner = true;
		mission_canvas.SetActive(false);
		loadingImg.SetActive(true);
		ZombiCtrlScript.noOfAttackZombi = 0;
	}

	/// <summary>
	/// Second delayed step, run 0.5 seconds after waitForShowLoadingImg; assigning ao starts the
	/// loading animation in Update.
	/// </summary>
	void waitForLoadLevel()
	{
		Time.timeScale = 1f;
		ao = Application.LoadLevelAsync(2);
		slider.value = ao.progress;
	}

	/// <summary>
	/// Reached only through Invoke by name, so renaming it means changing the string passed to
	/// Invoke in sound_Exit_Btn_Clicked as well.
	/// </summary>
	void waitForSoundDialog()
	{
		setting_dialog.SetActive(false);
	}

	/// <summary>
	/// Invoked by name from help_Exit_Btn_Clicked, which must be kept in step with a rename.
	/// </summary>
	void waitForHelpDialog()
	{
		help_dialog.SetActive(false);
	}

	public void music_Btn_Clicked()
	{
		isMusicBtnClicked = true;
	}

	public void sound_Btn_Clicked()
	{
		isSoundBtnClicked = true;
	}
}
