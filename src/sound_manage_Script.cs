/*
 * Drives a sound settings menu in one of two modes, chosen by isAnimator: an animated panel that
 * opens or closes from button flags, or a pair of toggle buttons whose sprites mirror
 * MyAudioSettings. Clicks arrive as static flags on buttons_control_canvas and are polled in
 * FixedUpdate. soundImg[0] marks the on state and soundImg[1] the off state.
 */
using UnityEngine;

public class sound_manage_Script : MonoBehaviour {
	public Sprite[] soundImg;

	//非動畫選單用
	public GameObject soundBtn,musicBtn;

	//動畫選單用
	public bool isAnimator=false;

	void Start () {
		//非動畫選單用
		if(isAnimator==false){
			if(MyAudioSettings.background==0){
				musicBtn.GetComponent<UnityEngine.UI.Image>().sprite=soundImg[1];
			}else{
				musicBtn.GetComponent<UnityEngine.UI.Image>().sprite=soundImg[0];
			}

			if(MyAudioSettings.soundEffects==0){
				soundBtn.GetComponent<UnityEngine.UI.Image>().sprite=soundImg[1];
			}else{
				soundBtn.GetComponent<UnityEngine.UI.Image>().sprite=soundImg[0];
			}
		}
	}
		
	void FixedUpdate () {
		//有動畫選單用
		if(isAnimator){
			//打開
			if(buttons_control_canvas.isSettingBtnClicked){
				// With a damp time of 0 the back parameter jumps straight to 0. Closing eases it
				// toward 0.2 over 0.2 seconds, and since neither flag is cleared here it keeps
				// being driven every step.
				GetComponent<Animator>().SetFloat ("back",0, 0, Time.deltaTime);
			}else if (buttons_control_canvas.isSoundExitBtnClicked) {//關閉
				GetComponent<Animator>().SetFloat ("back",0.2f, 0.2f, Time.deltaTime);
			}
		}else{//非有動畫選單，紀錄設定用
			//開關音樂
			if (buttons_control_canvas.isMusicBtnClicked) {
				// Both flags are cleared before toggling, so one click changes one setting once.
				// If both are set in the same step, music wins and the sound click is dropped.
				buttons_control_canvas.isSoundBtnClicked = false;
				buttons_control_canvas.isMusicBtnClicked = false;

				MyAudioSettings.background=MyAudioSettings.ToggleSaveBackgroundSoundSettings();
				// Runs after the new value is stored, so the background music check sees the
				// toggled setting.
				PlaySound.BgMusicCheck();

				if(MyAudioSettings.background==0){
					musicBtn.GetComponent<UnityEngine.UI.Image>().sprite=soundImg[1];
				}else{
					musicBtn.GetComponent<UnityEngine.UI.Image>().sprite=soundImg[0];
				}

			} else if (buttons_control_canvas.isSoundBtnClicked) {//開關音效
				buttons_control_canvas.isSoundBtnClicked = false;
				buttons_control_canvas.isMusicBtnClicked = false;

				MyAudioSettings.soundEffects=MyAudioSettings.ToggleSaveSoundEffectsSettings();
				if(MyAudioSettings.soundEffects==0){
					soundBtn.GetComponent<UnityEngine.UI.Image>().sprite=soundImg[1];
				}else{
					soundBtn.GetComponent<UnityEngine.UI.Image>().sprite=soundImg[0];
				}
			}
		}
	}
}
