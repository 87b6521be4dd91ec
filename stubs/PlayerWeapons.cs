// Replaces the first-person kit's weapon holder: SelectWeapon(n) puts weaponOrder[n] in hand and makes
// it the player's; the Switch flag of weaponchange_img_script puts the next owned weapon in hand.
using System.Collections;
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weaponOrder;
	public int childNum;

	void Update()
	{
		if (!weaponchange_img_script.weapon_Change)
			return;
		weaponchange_img_script.weapon_Change = false;
		for (int i = 1; i < weaponOrder.Length; i++)
		{
			int next = (childNum + i) % weaponOrder.Length;
			if (weaponOrder[next] != null && weaponOrder[next].GetComponent<WeaponBehavior>().haveWeapon)
			{
				StartCoroutine(SelectWeapon(next));
				break;
			}
		}
	}

	public IEnumerator SelectWeapon(int index)
	{
		for (int i = 0; i < weaponOrder.Length; i++)
		{
			if (weaponOrder[i] != null)
				weaponOrder[i].SetActive(i == index);
		}
		weaponOrder[index].GetComponent<WeaponBehavior>().haveWeapon = true;
		childNum = index;
		yield break;
	}
}
