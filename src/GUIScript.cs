using UnityEngine;
using UnityEngine.UI;

public class GUIScript: MonoBehaviour {
	
	public Texture injuredImage;
	public static bool  isAttack;
	
	public FPSPlayer fpsPlayerScript;
	public Slider health;
	
	public static int remainBullet;  //REMAINING BULLETS
	public static int totalBullet ;  //IT IS TOTAL NO. BULLETS LEFT

	public GameObject katanaActivateText;   //KATANA ACTIVATE WORDINGS IMAGE
	public GameObject reloadBtnDisableForKatana;      //THIS IS BUTTON WHICH WILL INCRESE THE AMMUNITION (RELOAD BUTTON)


	public Text text_Killed;   //THIS TXT WILL DISPLAY THE NUMBER OF KILLINGS THAT PLAYER MADE
	public Text text_bullet;
	public Text text_cash;
	
	public FPSPlayer fpsPlayer;

	public GameObject noCashText;

	/// <summary>
	/// Health lives here, not on the player. Update copies this value into fpsPlayerScript every
	/// frame, so any other write to hitPoints is overwritten.
	/// </summary>
	public static float tempHitPoint = 1;

	void Start() {

		isAttack = false;
		tempHitPoint = fpsPlayerScript.hitPoints;
	}
	
	void Update()
	{
		fpsPlayerScript.hitPoints = tempHitPoint;

		float hitPoints_Basic = fpsPlayerScript.hitPoints;
		// Negative health is clamped for display: -20 of 100 shows 0, while 50 of 100 shows 0.5.
		float hitPoints_Correct = hitPoints_Basic <0? 0 : hitPoints_Basic;
		health.value = hitPoints_Correct/fpsPlayerScript.maximumHitPoints;
		
	}
	
	void OnGUI ()
	{
		
		if (isAttack && !buttons_control_canvas.isPaused) {
			
			// The image width is also taken from screen height, so its shape stays the same on any
			// aspect ratio.
			GUI.DrawTexture (new Rect (Screen.width * 0.1f , Screen.height * 0.4f, Screen.height * 0.7f, Screen.height * 0.4f), injuredImage);
		}

		// OnGUI can run several times per frame, so these labels are refreshed more often than
		// Update.
		text_Killed.GetComponent<Text>().text = ""+ZombiCtrlScript.noOfDeath;
		text_cash.GetComponent<Text>().text = "$ "+ZombiCtrlScript.noOfCash;

		if (!katanaActivateText.activeSelf) {	//IF KATANA IS NOT THE WEAPON ON TOP, THEN SHOW THE FPS WEAPON BULLETS LEFT
			text_bullet.GetComponent<Text>().text = "" + remainBullet + "/" + totalBullet;
			reloadBtnDisableForKatana.SetActive(true);
		} 
		else {		//IF KATANA IS THE WEAPON ON TOP, THEN SHOW THE KATANA(1/1) BULLETS LEFT (ALWAYS 1/1)
			text_bullet.GetComponent<Text>().text = "1 / 1";
			reloadBtnDisableForKatana.SetActive(false);
		}
	}
}
