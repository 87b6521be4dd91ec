/*
 * Chooses the floor and start position for the mission in buttons_control_canvas.noOfMissionStart.
 * Missions above 5 show floorB instead of floorA, and any positive number moves the rigidbody to
 * mission[number], so the array is indexed from 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class missionValues : MonoBehaviour {

	public Transform[] mission;
	public buttons_control_canvas canvas;
	public GameObject floorA,floorB;
	
	void Start () {
		if (buttons_control_canvas.noOfMissionStart > 5) {
			floorA.SetActive(false);
			floorB.SetActive(true);
		} else {
			floorA.SetActive(true);
			floorB.SetActive(false);
		}
		if (buttons_control_canvas.noOfMissionStart > 0) {
			rigidbody.position = new Vector3(mission[buttons_control_canvas.noOfMissionStart].position.x, mission[buttons_control_canvas.noOfMissionStart].position.y, mission[buttons_control_canvas.noOfMissionStart].position.z);
		}
    }
}
