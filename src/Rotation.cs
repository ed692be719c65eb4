/*
 * Rotates about z by eulerSpeed degrees each frame, reversing direction every period seconds.
 */
using UnityEngine;

[System.Serializable]
public class Rotation : MonoBehaviour
{
	public float period;
	public float eulerSpeed;
	private float timer;
	private int flag;

	public Rotation()
	{
		flag = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		timer += Time.deltaTime;
		float angleZ = transform.eulerAngles.z + eulerSpeed * flag;
		Vector3 angles = transform.eulerAngles;
		angles.z = angleZ;
		transform.eulerAngles = angles;
		// The rate is per frame, so the angle covered in one period depends on the frame rate.
		if (timer >= period)
		{
			timer = 0;
			flag = -flag;
		}
	}
}
