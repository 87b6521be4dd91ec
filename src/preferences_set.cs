/*
 * Seeds the game's saved PlayerPrefs once, when this component starts. It resets two menu
 * animation flags and loads the unlock counter into the static
 * mission_activation_anim.unlockPoint, creating it if missing. It forces MissionMenu to 2. On the
 * first run only, it fills the per-slot life, cash, ammo and bullet keys. Each per-slot block is
 * guarded by FirstTimeSetGunValue, which is set to 1 only at the end of Start, so that seeding
 * happens once per save. Update is empty, so all the work happens in Start.
 */
using UnityEngine;

/// <summary>
/// Unity does not order Start calls across different objects unless a script execution order is
/// set, so another script's Start may read these keys before or after this one writes them.
/// </summary>
public class preferences_set : MonoBehaviour {

	// Use this for initialization
	void Start () {

		//開始主選單紅蓋子動畫設定
		if(PlayerPrefs.GetInt("MenuAnim")==0 || PlayerPrefs.GetInt("MenuAnim")==2){
			// GetInt returns 0 for a missing key, so both an unset value and a stored 2 become 1.
			// Any other stored value, such as 1, is kept unchanged.
			PlayerPrefs.SetInt("MenuAnim", 1);
		}

		//開始任務紅蓋子動畫設定
		if(PlayerPrefs.GetInt("MissionAnim")==0){
			// Unlike MenuAnim, only 0 is replaced here, so a stored 2 survives a restart.
			PlayerPrefs.SetInt("MissionAnim", 1);
		}


		//用來判斷任務開啟數量與解鎖槍械數量相等，以達到同步開啟新槍械與任務。
		//解各槍械關卡後，才開放下一任務。
		if(PlayerPrefs.GetInt("unlockPoint")!=0){
			// Any nonzero saved count is copied into the static field read through
			// mission_activation_anim, so the in-memory counter matches storage from the start.
			mission_activation_anim.unlockPoint = PlayerPrefs.GetInt("unlockPoint");
		}else{
			// On a fresh save the key is missing and reads 0, so the counter starts at 1. Writing
			// it back means the next launch takes the branch above and loads 1.
			mission_activation_anim.unlockPoint=1;
			PlayerPrefs.SetInt("unlockPoint",mission_activation_anim.unlockPoint);
		}

		//MissionMenu值等於0時，選選單，會閃一下，所以預設值設為2。
		PlayerPrefs.SetInt("MissionMenu",2);

		////歷關血量。
		if(PlayerPrefs.GetFloat("player_life_1")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			// On a fresh save, player_life_1 reads 0 and FirstTimeSetGunValue reads 0, so 200 is
			// stored. On any later launch FirstTimeSetGunValue is 1, so the check fails even if
			// the stored life has dropped to 0, and it is never refilled here.
			PlayerPrefs.SetFloat("player_life_1", 200);
		}
		
		// Only suffix 1 gets a nonzero life. Suffixes 2 to 10 are written as 0, which leaves the
		// value read back unchanged but creates the key, so PlayerPrefs.HasKey reports it from
		// then on.
		if(PlayerPrefs.GetFloat("player_life_2")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_2", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_3")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_3", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_4")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_4", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_5")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_5", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_6")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_6", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_7")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_7", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_8")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_8", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_9")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_9", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_10")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_life_10", 0);
		}

		////歷關現金
		if(PlayerPrefs.GetFloat("player_cash_1")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			// All ten cash keys start at 0. These blocks only create the keys, because the stored
			// value equals what GetFloat returns for a missing key.
			PlayerPrefs.SetFloat("player_cash_1", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_2")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_2", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_3")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_3", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_4")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_4", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_5")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_5", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_6")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_6", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_7")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_7", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_8")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_8", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_9")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_9", 0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_10")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetFloat("player_cash_10", 0);
		}
		
		////歷關M1911子彈。
		if(PlayerPrefs.GetInt("m1911_1_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			// Worked first run: m1911_1_ammo reads 0, so it becomes 150. Suffixes 2 to 10 are
			// written as 0.
			PlayerPrefs.SetInt("m1911_1_ammo", 150);
		}
		
		if(PlayerPrefs.GetInt("m1911_2_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_2_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_3_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_3_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_4_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_4_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_5_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_5_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_6_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_6_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_7_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_7_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_8_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_8_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_9_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_9_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_10_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_10_ammo", 0);
		}
		
		// Bullet keys are stored separately from ammo keys and are seeded by the same rule. Suffix
		// 1 gets 10 and the rest get 0.
		if(PlayerPrefs.GetInt("m1911_1_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_1_bullet", 10);
		}
		
		if(PlayerPrefs.GetInt("m1911_2_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_2_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_3_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_3_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_4_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_4_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_5_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_5_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_6_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_6_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_7_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_7_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_8_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_8_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_9_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_9_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("m1911_10_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("m1911_10_bullet", 0);
		}

		////歷關mp5子彈。
		if(PlayerPrefs.GetInt("mp5_2_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			// mp5 keys start at suffix 2 rather than 1, and only that suffix gets nonzero values:
			// 60 here and 30 for mp5_2_bullet. No mp5_1 keys are written.
			PlayerPrefs.SetInt("mp5_2_ammo", 60);
		}
		
		if(PlayerPrefs.GetInt("mp5_3_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_3_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_4_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_4_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_5_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_5_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_6_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_6_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_7_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_7_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_8_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_8_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_9_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_9_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_10_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_10_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_2_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			// Second nonzero mp5 value; mp5 suffixes 3 to 10 below stay 0.
			PlayerPrefs.SetInt("mp5_2_bullet", 30);
		}
		
		if(PlayerPrefs.GetInt("mp5_3_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_3_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_4_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_4_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_5_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_5_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_6_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_6_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_7_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_7_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_8_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_8_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_9_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_9_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("mp5_10_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("mp5_10_bullet", 0);
		}

		////歷關ak47子彈。
		if(PlayerPrefs.GetInt("ak47_4_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			// ak47 keys begin at suffix 4, with 45 stored here and 30 stored for ak47_4_bullet.
			PlayerPrefs.SetInt("ak47_4_ammo", 45);
		}
		
		if(PlayerPrefs.GetInt("ak47_5_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_5_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_6_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_6_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_7_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_7_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_8_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_8_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_9_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_9_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_10_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_10_ammo", 0);
		}
		
		// Only ak47_4_bullet gets a nonzero bullet count; suffixes 5 to 10 stay 0.
		if(PlayerPrefs.GetInt("ak47_4_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_4_bullet", 30);
		}
		
		if(PlayerPrefs.GetInt("ak47_5_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_5_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_6_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_6_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_7_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_7_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_8_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_8_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_9_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_9_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("ak47_10_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("ak47_10_bullet", 0);
		}

		////歷關sniper子彈。
		if(PlayerPrefs.GetInt("sniper_6_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			// sniper keys begin at suffix 6, and suffix 6 gets 10 for both ammo and bullet.
			PlayerPrefs.SetInt("sniper_6_ammo", 10);
		}
		
		if(PlayerPrefs.GetInt("sniper_7_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_7_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("sniper_8_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_8_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("sniper_9_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_9_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("sniper_10_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_10_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("sniper_6_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_6_bullet", 10);
		}
		
		if(PlayerPrefs.GetInt("sniper_7_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_7_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("sniper_8_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_8_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("sniper_9_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_9_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("sniper_10_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("sniper_10_bullet", 0);
		}

		////歷關shootgun子彈。
		if(PlayerPrefs.GetInt("shootgun_8_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			// shootgun keys begin at suffix 8, with 25 ammo stored here and 20 stored for
			// shootgun_8_bullet. Any reader must use this exact key spelling.
			PlayerPrefs.SetInt("shootgun_8_ammo", 25);
		}
		
		if(PlayerPrefs.GetInt("shootgun_9_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("shootgun_9_ammo", 0);
		}
		
		if(PlayerPrefs.GetInt("shootgun_10_ammo")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("shootgun_10_ammo", 0);
		}

		// Last seeded pair. shootgun suffixes 9 and 10 stay 0, like every later suffix of the
		// other weapons.
		if(PlayerPrefs.GetInt("shootgun_8_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("shootgun_8_bullet", 20);
		}
		
		if(PlayerPrefs.GetInt("shootgun_9_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("shootgun_9_bullet", 0);
		}
		
		if(PlayerPrefs.GetInt("shootgun_10_bullet")==0 && PlayerPrefs.GetInt("FirstTimeSetGunValue")==0){
			PlayerPrefs.SetInt("shootgun_10_bullet", 0);
		}
		
		// This line must stay after every guarded block. Moving it earlier would make every check
		// above fail on the first run, leaving the seeded keys unset. Once 1 is stored, later
		// launches skip all seeding, while the MenuAnim, MissionAnim, unlockPoint and MissionMenu
		// steps still run each time.
		PlayerPrefs.SetInt("FirstTimeSetGunValue",1);
	}
	
	/// <summary>
	/// No per-frame work; everything is done once in Start.
	/// </summary>
	void Update () {

	}
}
