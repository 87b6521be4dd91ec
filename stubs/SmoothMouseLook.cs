// Replaces the first-person kit's mouse look: while enabled, the mouse axes turn the view, as
// rotationX (yaw) and rotationY (pitch) from the facing it had when newValue was last set.
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour
{
	public float sensitivityX = 1;
	public float sensitivityY = 1;

	public static float rotationX;
	public static float rotationY;
	public static bool newValue;

	float startYaw;

	void Start()
	{
		startYaw = transform.eulerAngles.y;
	}

	void Update()
	{
		if (newValue)
		{
			startYaw = transform.eulerAngles.y;
			newValue = false;
		}
		rotationX += Input.GetAxis("Mouse X") * sensitivityX;
		rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
		transform.rotation = Quaternion.Euler(-rotationY, startYaw + rotationX, 0);
	}
}
