/*
 * Hides bg while a layer-9 object is inside and shows it again on exit.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerTurnBlack : MonoBehaviour
{
	public Transform bg;
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
			bg.active = false;
	}
	
	public void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
			bg.active = true;
	}
}
