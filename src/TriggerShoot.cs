/*
 * Fires obj, or a fresh copy of it, while a layer-9 object stays inside. The timer fills at
 * createSpeed per second and fires each time it passes 1. Each shot gets a Rigidbody2D if it lacks
 * one, the set gravity scale, and a push of shootSpeed along
 * VectorUtil.getDirectionVector(direction).
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerShoot : MonoBehaviour
{
	public int direction;
	public Transform obj;
	public Vector2 position;
	public Vector3 rotation;
	public Vector3 scale;
	public int shootSpeed;
	public float gravity;
	public float createSpeed;
	public bool destroyFlag;
	public bool redoFlag;
	public bool newFlag;
	private bool hasTrigger;
	private float timer;
	
	public TriggerShoot()
	{
		scale = new Vector3(1, 1, 1);
		shootSpeed = 100;
		gravity = 1;
		createSpeed = 1;
		newFlag = true;
	}
	
	public void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.layer == 9 && !hasTrigger)
		{
			// This turns off collisions between layers 8 and 10 for the whole physics world, and
			// it is called again on every stay callback.
			Physics2D.IgnoreLayerCollision(8, 10, true);
			// With createSpeed 2 the timer fills in half a second, giving about two shots per
			// second; the timer is not cleared on exit, so partial progress carries over to the
			// next entry.
			timer += Time.deltaTime * createSpeed;
			if (timer > 1)
			{
				// Without redoFlag the shooter disarms after its first shot; with redoFlag it stays
				// armed and fires repeatedly.
				if (!redoFlag)
					hasTrigger = true;
				Transform TmpObj = null;
				// With newFlag off the same obj is pushed each time, so each new force adds to its
				// current motion.
				if (newFlag)
				{
					TmpObj = (UnityEngine.Object.Instantiate(obj) as Transform);
					TmpObj.position = position;
					TmpObj.transform.eulerAngles = rotation;
					TmpObj.transform.localScale = scale;
				}
				else
					TmpObj = obj;
				if (TmpObj.gameObject.GetComponent("Rigidbody2D") == null)
				{
					TmpObj.gameObject.AddComponent("Rigidbody2D");
					TmpObj.gameObject.rigidbody2D.fixedAngle = true;
				}
				TmpObj.rigidbody2D.gravityScale = gravity;
				TmpObj.rigidbody2D.AddForce(VectorUtil.getDirectionVector(direction) * shootSpeed);
				timer = 0;
				// Destroys this trigger after its first shot.
				if (destroyFlag)
					UnityEngine.Object.Destroy(this.gameObject, 0);
			}
		}
	}
	
	public void OnTriggerExit2D(Collider2D col)
	{
		if (redoFlag)
			hasTrigger = false;
	}
}
