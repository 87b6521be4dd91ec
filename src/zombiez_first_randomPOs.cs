/*
 * Each physics step picks a random slot of arrayArrange and sets it to 1 if it is still 0.
 */
using UnityEngine;

public class zombiez_first_randomPOs : MonoBehaviour {

	public GameObject[] zombiePosition;
	int random;
	int[] arrayArrange = new int[6];
	
	void Start () {
	}

	void Update () {
	}

	void FixedUpdate () {
		// Integer Random.Range excludes its upper bound, so this gives 0 to 5 for the six slots.
		random = Random.Range (0, 6);
		if (arrayArrange [random] == 0) {
			arrayArrange [random] = 1;
		}
	}
}
