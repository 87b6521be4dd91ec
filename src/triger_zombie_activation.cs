/*
 * Activates the object in position at the index given by the static noOfMissionStart.
 */
using UnityEngine;

public class triger_zombie_activation : MonoBehaviour {

	public GameObject[] position;

	void Start () 
	{
		position[buttons_control_canvas.noOfMissionStart].SetActive (true);
	}

}
