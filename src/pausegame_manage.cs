/*
 * Escape toggles pause: it calls the canvas's pause or resume handler, chosen by the static
 * isPaused flag on buttons_control_canvas.
 */
using UnityEngine;

public class pausegame_manage : MonoBehaviour 
{
    public buttons_control_canvas canvas;
	public GameObject missionFailedDialog;

	void Start () 
	{
	
	}
	
	void Update () 
	{
		// if Mission Failed DialogBox is not Active...
		if (Input.GetKeyDown(KeyCode.Escape) && !missionFailedDialog.activeSelf)
		{
			if (buttons_control_canvas.isPaused == false)
			{
				canvas.Pause_Btn_Clicked ();
			}
			else 
			{
				canvas.Resume_Btn_Clicked ();
			}
		}
	}

}
