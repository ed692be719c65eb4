/*
 * Hazard that, with its defaults, removes itself after destoryTime seconds. When it touches a
 * layer-9 object by collision or trigger, it spawns a blood splatter at that object and takes one
 * point from PlayerStatus.health.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Trip : MonoBehaviour
{
	public bool destroyFlag;
	public float destoryTime;
	
	public Trip()
	{
		destroyFlag = true;
		destoryTime = 3.0f;
	}
	
	public void Start()
	{
		// With the defaults it is destroyed 3 seconds after Start; setting destroyFlag to false
		// keeps it in the scene.
		if (destroyFlag)
			UnityEngine.Object.Destroy(this.gameObject, destoryTime);
	}
	
	public void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.layer == 9)
		{
			// The prefab is loaded by name from a Resources folder; if it is missing, Load returns
			// null and Instantiate throws.
			var blood = (UnityEngine.Object.Instantiate(Resources.Load("BloodSplatterPrefab")) as GameObject);
			blood.transform.position = collision.transform.position;
			// Health stops at zero: 1 becomes 0, and 0 or any negative value is set to 0.
			if (PlayerStatus.health >= 1)
				PlayerStatus.health--;
			else
				PlayerStatus.health = 0;
		}
	}
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			var blood = (UnityEngine.Object.Instantiate(Resources.Load("BloodSplatterPrefab")) as GameObject);
			blood.transform.position = col.transform.position;
			if (PlayerStatus.health >= 1)
				PlayerStatus.health--;
			else
				PlayerStatus.health = 0;
		}
	}
}
