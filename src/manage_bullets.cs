/*
 * Restores the player's loadout when a mission scene starts, and writes it back when saveMission
 * is called. Start switches on buttons_control_canvas.noOfMissionStart, from 1 to 10. Each branch
 * loads ammo and bullets for the guns that mission allows, from PlayerPrefs keys built as
 * gun_mission_ammo and gun_mission_bullet. It then sets haveWeapon on the four optional guns,
 * starts a weapon selection on playerWeapon, and copies saved life and cash into player, GUIScript
 * and ZombiCtrlScript statics. saveMission writes the same key set for a given mission, so the two
 * must stay in step on key names and on which guns each mission includes.
 */
using UnityEngine;

public class manage_bullets : MonoBehaviour
{

    /// <summary>
    /// Each of the five gun objects carries a WeaponBehavior, and every branch of Start looks it up
    /// again with GetComponent.
    /// </summary>
    public GameObject m1911Gun;
	public GameObject mp5;
    public GameObject ak47;
    public GameObject sniper;
    public GameObject shootgun;
	public PlayerWeapons playerWeapon;
	/// <summary>
	/// Start writes the loaded life into player.hitPoints and GUIScript.tempHitPoint together, but
	/// saveMission reads life back only from GUIScript.tempHitPoint.
	/// </summary>
	public FPSPlayer player;
    // Use this for initialization
    void Start()
    {
        // The branches are tried in order from 1 to 10. Any other value, including 0, matches none
        // of them, so every gun and the player keep the values the scene gave them, and the
        // statics are not touched.
        if (buttons_control_canvas.noOfMissionStart == 1)
        {
            // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a mission started
            // with no saved data leaves this gun with 0 ammo and 0 bullets.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_1_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_1_bullet");

            // Mission 1 loads only the m1911 and marks the other four guns as not owned. No branch
            // ever sets the m1911's haveWeapon, so its ownership comes from the scene.
            mp5.GetComponent<WeaponBehavior>().haveWeapon = false;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = false;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = false;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			// The coroutine is started on playerWeapon, so it belongs to that component and stops
			// if that component's object is deactivated or destroyed. The number passed is 2 here,
			// 3 for missions 2 and 3, 4 for missions 4 and 5, 6 for missions 6 and 7, and 5 for
			// missions 8 to 10.
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(2));

			// The chained assignment stores one float in both places. GetFloat also returns 0 for
			// a missing key, so if no life was saved, both values become 0.
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_1");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_1");
            // noOfDeath gets a fixed value per mission: 0, 9, 21, 34, 49, 66, 81, 92, 104 and 119
            // for missions 1 to 10. It is not read from PlayerPrefs, and saveMission does not
            // store it.
            ZombiCtrlScript.noOfDeath = 0;
        }
        else if (buttons_control_canvas.noOfMissionStart == 2)
        {
            // Missions 2 and 3 add the mp5: its ammo and bullets are loaded and its haveWeapon is
            // set to true, while the ak47, sniper and shootgun stay unowned.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_2_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_2_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_2_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_2_bullet");
            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = false;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = false;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (3));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_2");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_2");
            // Like every branch, this one differs from its neighbours only in the key suffix, the
            // guns loaded, the weapon number and this fixed noOfDeath value.
            ZombiCtrlScript.noOfDeath = 9;
        }
        else if (buttons_control_canvas.noOfMissionStart == 3)
        {
            // Mission 3 repeats mission 2's loadout with _3 keys and the same weapon number 3.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_3_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_3_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_3_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_3_bullet");
            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = false;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = false;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (3));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_3");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_3");
            ZombiCtrlScript.noOfDeath = 21;
            
        }
        else if (buttons_control_canvas.noOfMissionStart == 4)
        {
            // Missions 4 and 5 also load the ak47 and mark it owned, which matches the
            // firstMission value of 4 in saveMission.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_4_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_4_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_4_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_4_bullet");

            ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_4_ammo");
            ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_4_bullet");

            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = true;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = false;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (4));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_4");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_4");
            ZombiCtrlScript.noOfDeath = 34;
            
        }
        else if (buttons_control_canvas.noOfMissionStart == 5)
        {
            // Mission 5 loads the same three guns as mission 4 and selects the same weapon 4.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_5_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_5_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_5_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_5_bullet");

            ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_5_ammo");
            ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_5_bullet");

            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = true;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = false;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (4));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_5");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_5");
            ZombiCtrlScript.noOfDeath = 49;
            
        }
        else if (buttons_control_canvas.noOfMissionStart == 6)
        {
            // From mission 6 the sniper is loaded and owned too, so four guns are active and only
            // the shootgun stays off.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_6_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_6_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_6_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_6_bullet");

            ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_6_ammo");
            ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_6_bullet");

            sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_6_ammo");
            sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_6_bullet");

            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = true;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = true;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (6));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_6");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_6");
            ZombiCtrlScript.noOfDeath = 66;
            
        }
        else if (buttons_control_canvas.noOfMissionStart == 7)
        {
            // Mission 7 repeats mission 6's four-gun loadout and weapon 6 with _7 keys.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_7_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_7_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_7_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_7_bullet");

            ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_7_ammo");
            ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_7_bullet");

            sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_7_ammo");
            sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_7_bullet");

            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = true;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = true;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (6));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_7");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_7");
            ZombiCtrlScript.noOfDeath = 81;
            
        }
        else if (buttons_control_canvas.noOfMissionStart == 8)
        {
            // Missions 8 to 10 load and own all five guns, so every gun key that saveMission
            // writes for these missions is read back here.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_8_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_8_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_8_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_8_bullet");

            ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_8_ammo");
            ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_8_bullet");

            sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_8_ammo");
            sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_8_bullet");

            shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_8_ammo");
            shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_8_bullet");

            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = true;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = true;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (5));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_8");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_8");
            ZombiCtrlScript.noOfDeath = 92;
            
        }
        else if (buttons_control_canvas.noOfMissionStart == 9)
        {
            // Mission 9 repeats mission 8's five-gun loadout and weapon 5 with _9 keys.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_9_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_9_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_9_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_9_bullet");

            ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_9_ammo");
            ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_9_bullet");

            sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_9_ammo");
            sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_9_bullet");

            shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_9_ammo");
            shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_9_bullet");

            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = true;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = true;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (5));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_9");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_9");
            ZombiCtrlScript.noOfDeath = 104;
            
        }
        else if (buttons_control_canvas.noOfMissionStart == 10)
        {
            // Mission 10 is the last branch, again with all five guns and weapon 5. Start reads no
            // keys for higher mission numbers.
            m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_10_ammo");
            m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_10_bullet");

            mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_10_ammo");
            mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_10_bullet");

            ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_10_ammo");
            ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_10_bullet");

            sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_10_ammo");
            sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_10_bullet");

            shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_10_ammo");
            shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_10_bullet");

            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

            ak47.GetComponent<WeaponBehavior>().haveWeapon = true;

            sniper.GetComponent<WeaponBehavior>().haveWeapon = true;

            shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (5));
			GUIScript.tempHitPoint= player.hitPoints = PlayerPrefs.GetFloat("player_life_10");
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_10");
            ZombiCtrlScript.noOfDeath = 119;
            
        }

    }

	// Saves the game of this moment under the keys that Start reads for the mission.
	public void saveMission(int mission)
	{
		// Writes the key that Start reads as player_life_ followed by the mission number. Start
		// gives GUIScript.tempHitPoint the same value it gives player.hitPoints.
		PlayerPrefs.SetFloat("player_life_" + mission, GUIScript.tempHitPoint);
		// Cash is stored as a float under player_cash_ followed by the mission number, to match
		// the GetFloat call in Start.
		PlayerPrefs.SetFloat("player_cash_" + mission, ZombiCtrlScript.noOfCash);
		// guns, names and firstMission are parallel arrays: entry i of each describes the same
		// gun, so all three must keep the same order and length.
		GameObject[] guns = { m1911Gun, mp5, ak47, sniper, shootgun };
		string[] names = { "m1911", "mp5", "ak47", "sniper", "shootgun" };
		// Each entry is the lowest mission whose branch in Start loads that gun. The values must
		// stay ascending, because the loop stops at the first gun that is not yet available.
		int[] firstMission = { 1, 2, 4, 6, 8 };
		// Example: for mission 5, i = 0 (1 <= 5), 1 (2 <= 5) and 2 (4 <= 5) are saved, and i = 3
		// stops the loop because 6 > 5. That gives the m1911, mp5 and ak47, the same guns Start
		// loads for mission 5. For a mission of 0 or below, no gun keys are written.
		for (int i = 0; i < guns.Length && firstMission[i] <= mission; i++)
		{
			// A key looks like mp5_5_ammo or mp5_5_bullet, the exact format Start reads. The ammo
			// field goes to the _ammo key and bulletsLeft goes to the _bullet key.
			PlayerPrefs.SetInt(names[i] + "_" + mission + "_ammo", guns[i].GetComponent<WeaponBehavior>().ammo);
			PlayerPrefs.SetInt(names[i] + "_" + mission + "_bullet", guns[i].GetComponent<WeaponBehavior>().bulletsLeft);
		}
	}
}
