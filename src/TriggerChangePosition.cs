/*
 * Teleports a layer-9 object to point after it has stayed inside for time seconds, shrinking this
 * trigger shortly before. Leaving restores the timer and scale and sends PreLoad to the main
 * camera.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerChangePosition : MonoBehaviour
{
	public float time;
	public Transform point;
	private float timer;
	
	public void Start()
	{
		timer = time;
	}
	
	public void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			// The timer counts down from time. For example, with time 3, shrinking runs from 1 to
			// 1.5 seconds inside and teleporting starts at 3.
			timer -= Time.deltaTime;
			// The timer keeps falling below zero, so the object is moved to point on every
			// callback while it stays; its z is kept.
			if (timer <= 0)
			{
				Vector3 colPosition = col.transform.position;
				colPosition.x = point.position.x;
				colPosition.y = point.position.y;
				col.transform.position = colPosition;
			}
			// Each callback in this window takes 0.005 off x and y scale, so the total shrink
			// depends on how often the physics step runs.
			if (timer <= 2 && timer >= 1.5)
				this.transform.localScale -= (Vector3)new Vector2(0.005f, 0.005f);
		}
	}
	
	public void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			timer = time;
			this.transform.localScale = Vector3.one;
			Camera.mainCamera.SendMessage("PreLoad");
		}
	}
}
