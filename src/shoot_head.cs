using UnityEngine;

public class shoot_head : MonoBehaviour {
	public static bool headShot=false;

	public ZombiCtrlScript zombiCtrlScr;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void ApplyDamage(float damage){
		// Subtracts a fixed 101 whatever damage is passed, so a head hit kills any enemy with life
		// at or below 101.
		zombiCtrlScr.GetComponent<ZombiCtrlScript>().life-=101;
		// A static flag shared by all heads; shoot_head_audio plays the sound and clears it.
		headShot=true;
	}
}
