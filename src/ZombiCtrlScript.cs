/*
 * Each frame a dead zombie counts its kill and cash, lets moveTONextPoint check the new count, and
 * destroys itself; a living one walks flat toward the player, or within attackDistance stands
 * still and drains GUIScript's health.
 */
using UnityEngine;

/// <summary>
/// Walks toward the player and attacks within reach; dies once its life is gone.
/// </summary>
public class ZombiCtrlScript : MonoBehaviour {

	public float life = 100;
	public Transform player;
	public buttons_control_canvas canvas;

	public float speed = 1f;
	public float attackDistance = 1.5f;
	public float damagePerSecond = 10f;
	public float cashPerKill = 50f;

	public static int noOfDeath;
	public static float noOfCash;
	public static int noOfAttackZombi;

	private bool isAttacking = false;

	void Update () {
		if (life <= 0) {
			// Leaving attack first takes this zombie out of noOfAttackZombi before it is
			// destroyed.
			setAttacking(false);
			noOfDeath++;
			noOfCash += cashPerKill;
			moveTONextPoint.checkPoint();
			Destroy(gameObject);
			return;
		}

		// With y zeroed, a player 3 ahead and 2 above is 3 away, beyond the 1.5 reach.
		Vector3 way = new Vector3(player.position.x - transform.position.x, 0, player.position.z - transform.position.z);
		setAttacking(way.magnitude <= attackDistance);
		if (isAttacking) {
			GUIScript.tempHitPoint -= damagePerSecond * Time.deltaTime;
			// Health lives in GUIScript; at none left the mission fails once.
			if (GUIScript.tempHitPoint <= 0 && !canvas.mission_failed_dialog.activeSelf) {
				canvas.mission_failed_dialog.SetActive(true);
				canvas.pause_btn.SetActive(false);
			}
		} else {
			transform.position = transform.position + way.normalized * (speed * Time.deltaTime);
		}
	}

	void setAttacking (bool attack) {
		// The count moves only on a change, so each zombie adds at most one.
		if (attack != isAttacking) {
			isAttacking = attack;
			noOfAttackZombi += attack ? 1 : -1;
		}
		GUIScript.isAttack = noOfAttackZombi > 0;
	}
}
