/*
 * Grows this object's height from zero to its original y scale over about 1/speed seconds after
 * Start.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TripMove : MonoBehaviour
{
	public float speed;
	private float timer;
	private float defaultScale;
	
	public TripMove()
	{
		speed = 10;
	}
	
	public void Start()
	{
		// The original y scale is saved before it is set to zero, so the growth has a target.
		defaultScale = this.transform.localScale.y;
		Vector3 startScale = this.transform.localScale;
		startScale.y = 0;
		this.transform.localScale = startScale;
	}
	
	public void Update()
	{
		if (timer <= 1)
		{
			Vector3 currentScale = this.transform.localScale;
			currentScale.y = timer * defaultScale;
			this.transform.localScale = currentScale;
			// With speed 10, the timer covers 0 to 1 in about 0.1 seconds; the height set each
			// frame is timer × defaultScale.
			timer += Time.deltaTime * speed;
		}
	}
}
