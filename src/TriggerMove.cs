/*
 * Moves objects on the chosen layer sideways along their local x axis while they stay inside.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerMove : MonoBehaviour
{
	private int direction;
	public int layer;
	
	public TriggerMove()
	{
		direction = -1;
		layer = 9;
	}
	
	public void OnTriggerStay2D(Collider2D col)
	{
		// Each callback moves 0.025 × direction; the default −1 moves left, and ChangeDirection(2)
		// gives a step twice as long to the right.
		if (col.gameObject.layer == layer)
			col.transform.Translate(0.025f * direction, 0, 0);
	}
	
	public void ChangeDirection(int newDirection)
	{
		direction = newDirection;
	}
}
