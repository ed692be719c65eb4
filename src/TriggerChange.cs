/*
 * Drops obj after a layer-9 object has stayed inside for changeTime seconds. It adds a Rigidbody2D
 * so physics takes over, adds a Trip component, and locks rotation.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerChange : MonoBehaviour
{
	public Transform obj;
	public float changeTime;
	public bool destroyFlag;
	public bool redoFlag;
	private float timer;
	private bool hasTrigger;
	
	public void OnTriggerStay2D(Collider2D col)
	{
		// Once obj has a Rigidbody2D this condition fails, so even with redoFlag the drop happens
		// only once for each obj.
		if (!hasTrigger && obj != null && col.gameObject.layer == 9 && obj.gameObject.GetComponent("Rigidbody2D") == null)
		{
			timer += Time.deltaTime;
			if (timer > changeTime)
			{
				// Without redoFlag, hasTrigger is set once the drop happens, so later frames skip this block.
				if (!redoFlag)
					hasTrigger = true;
				obj.gameObject.AddComponent("Rigidbody2D");
				if (obj.gameObject.GetComponent("Trip") == null)
					obj.gameObject.AddComponent("Trip");
				obj.rigidbody2D.fixedAngle = true;
				if (destroyFlag)
					UnityEngine.Object.Destroy(this.gameObject, 0);
			}
		}
	}
	
	public void OnTriggerExit2D(Collider2D col)
	{
		// Leaving resets the timer, so the stay has to be unbroken to reach changeTime.
		if (col.gameObject.layer == 9)
			timer = 0;
	}
}
