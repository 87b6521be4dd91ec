using UnityEngine;

public class randomZombieAcrivate : MonoBehaviour {

	public GameObject[] zombie;

	// Use this for initialization
	void Start () {
		// Range's int max is exclusive, so any index 0 to Length-1 can be chosen. An empty array
		// throws here.
		zombie[Random.Range(0, zombie.Length)].SetActive(true);
	}
}
