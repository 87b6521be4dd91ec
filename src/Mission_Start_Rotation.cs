/*
 * Turns this object toward the mission-start target chosen by
 * buttons_control_canvas.noOfMissionStart while SmoothMouseLook is off, then re-enables mouse look
 * after two seconds.
 */
using UnityEngine;

public class Mission_Start_Rotation : MonoBehaviour {
		
		public Transform[] look;
		private bool isTurning = true;
		public SmoothMouseLook sml; 
		
	void Start ()
	{
		sml.enabled = false;
			Invoke ("enableSML", 2.0f);
	}


	void FixedUpdate ()
		{
				if (sml.enabled == false && isTurning) {
						transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (look[buttons_control_canvas.noOfMissionStart].position - transform.position), Time.deltaTime * 10);
						// Keeps only the yaw, so pitch and roll from the look rotation are
						// dropped.
						transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, 0);
				}
				

		}

	void enableSML()
	{
		sml.enabled = true;
		SmoothMouseLook.rotationX = 0f;
		SmoothMouseLook.rotationY = 0f;
		SmoothMouseLook.newValue = true;
		isTurning = false;
	}

}
