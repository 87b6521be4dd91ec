/*
 * Moves this animator's reload parameter toward 0.2 while WeaponBehavior.noAmmo is true, otherwise
 * toward 0.
 */
using UnityEngine;

public class animation_reload_btn : MonoBehaviour {

	public WeaponBehavior weaponBehaviour;

	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate () 
	{
		if (WeaponBehavior.noAmmo) 
		{
			GetComponent<Animator> ().SetFloat ("reload", 0.2f, 0.2f, Time.deltaTime);
		
		} 
		else 
		{
			GetComponent<Animator> ().SetFloat ("reload", 0, 0, Time.deltaTime);
		}
	}

}
