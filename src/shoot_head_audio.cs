/*
 * Plays one-shot sound effects in response to static flags set by other scripts, polling them
 * every frame and clearing each flag it consumes so each event plays once. Sounds play only when
 * MyAudioSettings.soundEffects is 1. The hurt sound is limited to one per second, and the failure
 * sound is delayed by 1.1 seconds.
 */
using UnityEngine;

public class shoot_head_audio : MonoBehaviour {

	public AudioClip head_shot;
	public AudioClip hurt_sound;
	public GameObject hurt_Canvas;
	private bool ishurt=true;

	public GameObject missionFailed;
	public AudioClip zoozoooSound;
	private bool isZooZooo=false;

	public AudioClip purchaseSound;
	public AudioClip noCashSound;

	// Use this for initialization
	void Start () {
		shoot_head.headShot=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(shoot_head.headShot && MyAudioSettings.soundEffects==1){
			audio.PlayOneShot(head_shot,0.6F);
			shoot_head.headShot=false;
		}

		if(buttons_control_canvas.isNoEnoughCash){
			// The flag is cleared even when sound effects are off, so a skipped sound is not
			// played later when they are turned on.
			buttons_control_canvas.isNoEnoughCash=false;
			
			if(MyAudioSettings.soundEffects==1){
				audio.PlayOneShot(noCashSound,1);
			}
		}
		
		
		if(GUIScript.isAttack && !buttons_control_canvas.isPaused && MyAudioSettings.soundEffects==1  && ishurt ){
			audio.PlayOneShot(hurt_sound, 1);
			ishurt=false;
			
			// ishurt stays false until this callback fires a second later, so a continuous attack
			// plays the hurt sound at most once per second.
			Invoke("waitForIsHurtTrue",1f);
		}

		if(missionFailed.activeSelf && !isZooZooo){
			// isZooZooo is never reset, so the failure sound is scheduled only once in this
			// component's lifetime.
			isZooZooo=true;
			Invoke("waitForZooZoooSound",1.1f);
		}
		
		if(buttons_control_canvas.isPurchase){
			buttons_control_canvas.isPurchase=false;
			
			if(MyAudioSettings.soundEffects==1){
				audio.PlayOneShot(purchaseSound,1);
			}
		}
		
		if(buttons_control_canvas.isNoEnoughCash){
			buttons_control_canvas.isNoEnoughCash=false;
			
			if(MyAudioSettings.soundEffects==1){
				audio.PlayOneShot(noCashSound,1);
			}
		}
	}

	void waitForIsHurtTrue() {
		ishurt=true;
	}

	void waitForZooZoooSound() {
		if(MyAudioSettings.soundEffects==1){
			audio.PlayOneShot(zoozoooSound,0.7f);
		}
	}
}
