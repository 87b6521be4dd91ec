// Replaces the first-person kit's weapon script. The weapon in hand fires on the fire input, spending
// a bullet of its magazine on what the view points at, and reloads from its ammo on the reload input;
// it keeps noAmmo and the bullets that GUIScript shows.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
	public int ammo;
	public int bulletsLeft;
	public int bulletsPerClip = 10;
	public bool haveWeapon;
	public float damage = 50;
	public float range = 200;

	public static bool noAmmo;

	void Update()
	{
		if (Input.GetButtonDown("Fire1") && bulletsLeft > 0)
		{
			bulletsLeft--;
			RaycastHit hit;
			if (Physics.Raycast(transform.position, transform.forward, out hit, range))
				hit.collider.SendMessage("ApplyDamage", damage);
		}
		if (Input.GetButtonDown("Reload"))
		{
			int load = bulletsPerClip - bulletsLeft < ammo ? bulletsPerClip - bulletsLeft : ammo;
			bulletsLeft += load;
			ammo -= load;
		}
		noAmmo = bulletsLeft == 0;
		GUIScript.remainBullet = bulletsLeft;
		GUIScript.totalBullet = ammo;
	}
}
