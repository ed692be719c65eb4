/*
 * When an object on the chosen layer enters, sets the "status" integer on obj's Animator to 1; obj
 * must have an Animator.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerChangeOthersStatus : MonoBehaviour
{
	public Transform obj;
	public int layer;
	public bool reset;
	
	public TriggerChangeOthersStatus()
	{
		layer = 9;
	}
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == layer)
			(obj.transform.GetComponent(typeof(Animator)) as Animator).SetInteger("status", 1);
	}
}
