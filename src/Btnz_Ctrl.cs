/*
 * Stores a clicked button object and a shared static index; waitForDisableIsMove clears the shared
 * FPSrotateScript.isMoveable flag.
 */
using UnityEngine;
using UnityEngine.UI;


public class Btnz_Ctrl : MonoBehaviour {

	public GameObject buttonClick;

	public static int index=0;

	void Start () {
		
	}

	void OnClick() {
		if (buttonClick.name == "switch") {
		}
		if (buttonClick.name == "reload" ) {
		}
		if (buttonClick.name == "fire" ) {
		}
	}

	void waitForDisableIsMove(){
		FPSrotateScript.isMoveable = false;
	}
}
