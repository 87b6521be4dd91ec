// Replaces the first-person kit's walker: it walks its transform forward at inputY times its speed.
using UnityEngine;

public class FPSRigidBodyWalker : MonoBehaviour
{
	public float inputY;
	public float speed = 3;

	void FixedUpdate()
	{
		transform.position = transform.position + transform.forward * (inputY * speed * Time.deltaTime);
	}
}
