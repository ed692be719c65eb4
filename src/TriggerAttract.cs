/*
 * Pulls layer-9 objects inside its circular trigger toward its centre on every stay callback.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerAttract : MonoBehaviour
{
	public float attraction;
	private float radius;
	
	public void Start()
	{
		// Requires a CircleCollider2D on this object; the radius is read only once, so later
		// changes to it are not picked up.
		radius = (this.transform.GetComponent(typeof(CircleCollider2D)) as CircleCollider2D).radius;
	}
	
	public void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			var distance = Vector2.Distance(this.transform.position, col.transform.position);
			// Step = unit direction to centre × (radius − distance) × attraction. For example,
			// radius 2, distance 0.5 and attraction 0.1 give 0.15 units. Translate uses the
			// mover's local axes by default.
			col.transform.Translate((this.transform.position - col.transform.position) / distance * (radius - distance) * attraction);
		}
	}
}
