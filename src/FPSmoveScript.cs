/*
 * Steers the player through the route one leg at a time, using static flags shared with
 * FPSrotateScript. Each frame Update tests the set position flags in a fixed order. For each one,
 * arrived turns the player to face that flag's route point on the ground plane. The first flag
 * whose point lies within stopDistance is cleared, and FPSrotateScript's matching afterP flag is
 * set to hand control back. The script only changes rotation; it never moves the player.
 * isMoveable tells FPSrotateScript whether the player has reached the point.
 */
using UnityEngine;

/// <summary>
/// On the player. While a position flag is set, walks to the point that FPSrotateScript turned it to;
/// on arrival it stops and sets the matching after-step flag.
/// </summary>
public class FPSmoveScript : MonoBehaviour {

	/// <summary>
	/// Each flag names one leg of the route. Something outside this class sets it, and Update
	/// clears it on arrival. Because the flags are static, a leg that is still pending carries over
	/// into any later instance of this script.
	/// </summary>
	public static bool position1;
	public static bool position2;
	public static bool position3;
	public static bool position4_1;
	public static bool position4_2;
	public static bool position5;
	public static bool position6;
	public static bool position7;
	public static bool position8_1;
	public static bool position8_2;
	public static bool position8_3;
	public static bool position8_4;
	public static bool position8_5;
	public static bool position8_6;
	public static bool position8_7;
	public static bool position8_8;
	public static bool position8_9;
	public static bool position9_1;
	public static bool position9_2;
	public static bool position9_3;
	public static bool position10_1;
	public static bool position10_2;
	public static bool position11;
	public static bool position12;

	/// <summary>
	/// Supplies the route Transforms that the flags point to. GameScene sets it to the player's own
	/// FPSrotateScript, and Update reads it every frame, so it must not be null.
	/// </summary>
	public FPSrotateScript rotateScript;
	/// <summary>
	/// Arrival radius in world units, measured only on the x/z plane.
	/// </summary>
	public float stopDistance = 0.5f;

	/// <summary>
	/// A flag whose point is not yet reached makes the else-if fall through to the next test. If
	/// several flags are set, each one turns the player, and the last of them decides the facing
	/// for that frame.
	/// </summary>
	void Update () {
		if (position1 && arrived(rotateScript.position1)) {
			position1 = false;
			FPSrotateScript.afterP1 = true;
		} else if (position2 && arrived(rotateScript.position2)) {
			position2 = false;
			FPSrotateScript.afterP2 = true;
		} else if (position3 && arrived(rotateScript.position3)) {
			position3 = false;
			FPSrotateScript.afterP3 = true;
		} else if (position4_1 && arrived(rotateScript.position2)) {
			position4_1 = false;
			FPSrotateScript.afterP4_1 = true;
		} else if (position4_2 && arrived(rotateScript.position4)) {
			position4_2 = false;
			FPSrotateScript.afterP4_2 = true;
		} else if (position5 && arrived(rotateScript.position5)) {
			position5 = false;
			FPSrotateScript.afterP5 = true;
		} else if (position6 && arrived(rotateScript.position6)) {
			position6 = false;
			FPSrotateScript.afterP6 = true;
		} else if (position7 && arrived(rotateScript.position7)) {
			position7 = false;
			FPSrotateScript.afterP7 = true;
		} else if (position8_1 && arrived(rotateScript.position8_1)) {
			position8_1 = false;
			FPSrotateScript.afterP8_1 = true;
		} else if (position8_2 && arrived(rotateScript.position8_2)) {
			position8_2 = false;
			FPSrotateScript.afterP8_2 = true;
		} else if (position8_3 && arrived(rotateScript.position8_3)) {
			position8_3 = false;
			FPSrotateScript.afterP8_3 = true;
		} else if (position8_4 && arrived(rotateScript.position8_4)) {
			position8_4 = false;
			FPSrotateScript.afterP8_4 = true;
		} else if (position8_5 && arrived(rotateScript.position8_5)) {
			position8_5 = false;
			FPSrotateScript.afterP8_5 = true;
		} else if (position8_6 && arrived(rotateScript.position8_6)) {
			position8_6 = false;
			FPSrotateScript.afterP8_6 = true;
		} else if (position8_7 && arrived(rotateScript.position8_7)) {
			position8_7 = false;
			FPSrotateScript.afterP8_7 = true;
		} else if (position8_8 && arrived(rotateScript.position8_8)) {
			position8_8 = false;
			FPSrotateScript.afterP8_8 = true;
		} else if (position8_9 && arrived(rotateScript.position8_9)) {
			position8_9 = false;
			FPSrotateScript.afterP8_9 = true;
		} else if (position9_1 && arrived(rotateScript.position9_1)) {
			position9_1 = false;
			FPSrotateScript.afterP9_1 = true;
		} else if (position9_2 && arrived(rotateScript.position9_2)) {
			position9_2 = false;
			FPSrotateScript.afterP9_2 = true;
		} else if (position9_3 && arrived(rotateScript.position9_3)) {
			position9_3 = false;
			FPSrotateScript.afterP9_3 = true;
		} else if (position10_1 && arrived(rotateScript.position9_2)) {
			position10_1 = false;
			FPSrotateScript.afterP10_1 = true;
		} else if (position10_2 && arrived(rotateScript.position10)) {
			position10_2 = false;
			FPSrotateScript.afterP10_2 = true;
		} else if (position11 && arrived(rotateScript.position11)) {
			position11 = false;
			FPSrotateScript.afterP11 = true;
		} else if (position12 && arrived(rotateScript.position12)) {
			position12 = false;
			FPSrotateScript.afterP12 = true;
		}
	}

	// Keeps the player walking toward the point until it is within stopDistance.
	bool arrived (Transform point) {
		// Zeroing y means height is ignored. For example, with the player at (0, 1.7, 11.6) and
		// position1 at (0, 1.7, 12), way is (0, 0, 0.4) with magnitude 0.4, which is within 0.5,
		// so the leg ends.
		Vector3 way = new Vector3(point.position.x - transform.position.x, 0, point.position.z - transform.position.z);
		if (way.magnitude <= stopDistance) {
			// The player reaches this line before LookRotation can run, so LookRotation only ever
			// gets a vector longer than stopDistance and never the zero vector.
			FPSrotateScript.isMoveable = true;
			return true;
		}
		transform.rotation = Quaternion.LookRotation(way);
		FPSrotateScript.isMoveable = false;
		return false;
	}
}
