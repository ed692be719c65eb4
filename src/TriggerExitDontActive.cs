/*
 * When a layer-9 object leaves, deactivates each transform listed in objs.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerExitDontActive : MonoBehaviour
{
	public Transform[] objs;
	
	public void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			for (var a = 0; a < objs.Length; a++)
				objs[a].active = false;
		}
	}
}
