/*
 * When an object on layer 9 enters, activates each non-null transform in objs and skips null
 * entries.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerActive : MonoBehaviour
{
	public Transform[] objs;
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			for (var a = 0; a < objs.Length; a++)
			{
				if (objs[a] != null)
					objs[a].active = true;
			}
		}
	}
}
