/*
 * Once changeTime seconds have passed, turns about z by eulerAnglesZ degrees on every physics
 * step.
 */
using UnityEngine;

[System.Serializable]
public class RotationChange : MonoBehaviour
{
	public float timer;
	public float changeTime;
	public float eulerAnglesZ;

	public RotationChange()
	{
		changeTime = 0.5f;
		eulerAnglesZ = 4f;
	}

	public virtual void FixedUpdate()
	{
		timer += Time.deltaTime;
		// timer is never reset, so after 0.5 seconds the 4 degree step repeats on each fixed
		// update.
		if (timer > changeTime)
		{
			float angleZ = transform.rotation.eulerAngles.z + eulerAnglesZ;
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.z = angleZ;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
	}
}
