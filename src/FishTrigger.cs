/*
 * While a layer 9 collider stays in the trigger, spawns a fish every time seconds, 1.5 units right
 * of player at the same height; leaving resets the countdown to the full time.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FishTrigger : MonoBehaviour {
	public float time;
	public Transform fish;
	public Transform player;
	private float timer;
	private bool triggering;
	
	public virtual void Start()
	{
		timer = time;
	}

	public virtual void Update()
	{
		if (triggering)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				UnityEngine.Transform newObj = (UnityEngine.Transform) UnityEngine.Object.Instantiate(fish);
				// Only x and y are overwritten, so the fish keeps the z of its prefab.
				Vector3 position = newObj.position;
				position.x = player.position.x + 1.5f;
				position.y = player.position.y;
				newObj.position = position;
				timer = time;
			}
		}
		else
			timer = time;
	}

	public virtual void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.layer == 9) {

			triggering = true;
		}
	}

	public virtual void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
			triggering = false;
	}
}
