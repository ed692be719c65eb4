/*
 * Spawns a copy of obj every shootSleepTime seconds, places and rotates it, parents it under game,
 * and pushes it with force along VectorUtil.getDirectionVector(direction).
 */
using System;
using UnityEngine;

[System.Serializable]
public class TripShoot : MonoBehaviour
{
	public Transform obj;
	public Vector2 position;
	public Vector3 rotation;
	public bool shootFlag;
	public float force;
	public int direction;
	private float shootTimer;
	private bool isTrigger;
	public float shootSleepTime;
	
	public TripShoot()
	{
		force = 70;
		direction = 8;
		// With the defaults, shootTimer starts at 2, equal to shootSleepTime, so the first shot
		// fires on the first frame with a non-zero deltaTime.
		shootTimer = 2.0f;
		isTrigger = true;
		shootSleepTime = 2;
	}
	
	public void Update()
	{
		if (isTrigger)
		{
			shootTimer += Time.deltaTime;
			if (shootTimer > shootSleepTime)
			{
				Transform TmpObj = (UnityEngine.Object.Instantiate(obj) as Transform);
				TmpObj.position = position;
				Quaternion objRotation = TmpObj.transform.rotation;
				objRotation.eulerAngles = rotation;
				TmpObj.transform.rotation = objRotation;
				// A scene object named game must exist, and the prefab needs a Rigidbody2D for
				// AddForce.
				TmpObj.parent = GameObject.Find("game").transform;
				var vector = VectorUtil.getDirectionVector(direction);
				TmpObj.rigidbody2D.AddForce(vector * force);
				shootTimer = 0;
			}
		}
	}
}
