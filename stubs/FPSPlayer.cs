// Replaces the first-person kit's player script: it holds the health that GUIScript shows.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100;
	public float maximumHitPoints = 100;
}
