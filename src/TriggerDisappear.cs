/*
 * Sets the static Disappear.trigger while an object on the chosen layer is inside and clears it on
 * exit.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerDisappear : MonoBehaviour
{
	public int layer;
	
	public TriggerDisappear()
	{
		layer = 9;
	}
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		// The flag is static and shared, so with several instances the most recent enter or exit
		// decides its value.
		if (col.gameObject.layer == layer)
			Disappear.trigger = true;
	}
	
	public void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.layer == layer)
			Disappear.trigger = false;
	}
}
