/*
 * When a layer-9 object enters, sets "status" to 1 on this object's own Animator.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerChangeStatus : MonoBehaviour
{
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
			(this.transform.GetComponent(typeof(Animator)) as Animator).SetInteger("status", 1);
	}
}
