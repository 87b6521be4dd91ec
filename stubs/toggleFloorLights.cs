// Replaces a scene script of the game's art: only the flag that buttons_control_canvas sets.
using UnityEngine;

public class toggleFloorLights : MonoBehaviour
{
	public static bool temp;
}
