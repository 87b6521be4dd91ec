/*
 * Plays timed sound effects as screens change: four zoozooo clips when the menu canvas appears, a
 * stamp when the mission canvas follows, and three more once the play button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZooZooo_StampSoundScript : MonoBehaviour {


	public GameObject menuCanvas;
	public GameObject missionCanvas;



	public AudioClip zoozooo;  
	public AudioClip stamp;

	public  static bool isDoneZooZooo=false;

	private static bool isDoneBackZooZooo;


	void Start () {

	}
	

	
	void Update () {
		if (menuCanvas.activeSelf && !isDoneZooZooo )
		{
			
				// Set before scheduling so the four clips are queued once; clearing the back flag
				// rearms the play-button sequence.
				isDoneZooZooo = true;
				isDoneBackZooZooo = false;
			
			
			Invoke("playZooZooo",0.5f);
			Invoke("playZooZooo",0.9f);
			Invoke("playZooZooo",1.3f);
			Invoke("playZooZooo",1.7f);



		}
		else if (missionCanvas.activeSelf && isDoneZooZooo) 
		{
			isDoneZooZooo=false;
			Invoke("playStamp",0.35f);

		}

		if(buttons_control_canvas.isPlayBtnClicked && !isDoneBackZooZooo )
		{
			isDoneBackZooZooo = true;
			Invoke("playZooZooo",0.45f);
			Invoke("playZooZooo",0.85f);
			Invoke("playZooZooo",1.2f);
		}


	}
	void playZooZooo()
	{
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (zoozooo,0.5f);
		}
	}
	void playStamp()
	{
		if (MyAudioSettings.soundEffects == 1) {
			audio.PlayOneShot (stamp);
		}
	}
}
