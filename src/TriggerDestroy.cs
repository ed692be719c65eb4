/*
 * Destroys this object destoryTime seconds after an object on the given layer enters.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerDestroy : MonoBehaviour
{
	public float destoryTime;
	public int layer;
	
	public TriggerDestroy()
	{
		layer = 9;
	}
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		// Each entry schedules another Destroy, and the earliest one takes effect.
		if (col.gameObject.layer == layer)
			UnityEngine.Object.Destroy(this.gameObject, destoryTime);
	}
}
