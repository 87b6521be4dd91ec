/*
 * Each physics step, img shows the sprite paired by index with the first active gun; Start resets
 * the static index and weapon_Change.
 */
using UnityEngine;
using UnityEngine.UI;


public class weaponchange_img_script : MonoBehaviour 
{
	public GameObject[] gun;
	public Sprite[] gunImg;
	public static bool weapon_Change = false;
	public Image img;
	public static int index = 0;


	void Start ()
	{
		index = 0;
		weapon_Change = false;
	}
	
	void FixedUpdate ()
	{
		for (int i = 0; i < gunImg.Length; i++)
		{
			if (gun[i].activeSelf)
			{
				img.sprite = gunImg[i];
				break;
			}
		}
	}
}
