/*
 * Moves this object up eight local units each frame, not scaled by time.
 */
using UnityEngine;
using UnityEngine.UI;

public class anim_death_score : MonoBehaviour {


	void Start () {
	
	}
	

	void Update () {
	
		transform.Translate (Vector3.up * 8);
	}
}
