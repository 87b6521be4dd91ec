/*
 * Drives the menu's back animation from the MenuAnim preference and handles the Escape key: it
 * closes an open settings or help panel, or else toggles a quit canvas. Showing the quit canvas
 * shows an interstitial ad, disables the five menu buttons and pauses music; hiding it reverses
 * that and rechecks music. The shared open state lives in static flags on buttons_control_canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public class animation_play_back : MonoBehaviour 
{


	public GameObject quitCanvas;
	public GameObject settingCanvas;
	public GameObject helpCancas;

	private bool  quitCanvasShow;
	public buttons_control_canvas canvas_btn;

	public Button settingBtn;
	public Button helpBtn;
	public Button playBtn;
	public Button moreBtn;
	public Button shareBtn;




	void FixedUpdate () 
	{
		// MenuAnim 2 eases the back parameter toward 0.2 and 1 moves it toward 0; other values
		// leave it unchanged.
		if (PlayerPrefs.GetInt ("MenuAnim")==2) {
			GetComponent<Animator> ().SetFloat ("back", 0.2f, 0.2f, Time.deltaTime); 
		} else if (PlayerPrefs.GetInt ("MenuAnim")==1) {
			GetComponent<Animator> ().SetFloat ("back", 0, 0, Time.deltaTime); 			
		}

	}


	void Update()
	{

		if (Input.GetKeyDown (KeyCode.Escape) && quitCanvas!=null)   
		{

			if(buttons_control_canvas.isSettingBtnClicked){
				canvas_btn.sound_Exit_Btn_Clicked();
			}
			else if(buttons_control_canvas.isHelpBtnClicked){
				canvas_btn.help_Exit_Btn_Clicked();
			}
			else if(buttons_control_canvas.isQuitCanvasShow==false)
			{
				quitCanvas.SetActive(true);
				Debug.Log("QUIT GAME");
				buttons_control_canvas.isQuitCanvasShow = true;
				AdsManager.SharedObject().ShowAdmobInterstitial();

				settingBtn.enabled = false;
				helpBtn.enabled = false;
				playBtn.enabled = false;
				moreBtn.enabled = false;
				shareBtn.enabled = false;

				PlaySound.PauseBgMusic();

			}
			else
			{
				quitCanvas.SetActive(false);
				buttons_control_canvas.isQuitCanvasShow = false;


				settingBtn.enabled = true;
				helpBtn.enabled = true;
				playBtn.enabled = true;
				moreBtn.enabled = true;
				shareBtn.enabled = true;

				PlaySound.BgMusicCheck();
			}


		}




	}
}
