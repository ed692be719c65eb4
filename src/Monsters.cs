/*
 * Enemy whose hit points are in blood: shells lower it and it destroys itself at zero or below,
 * while touching a layer 9 collider spawns a blood splatter and costs one health.
 */
using System;
using UnityEngine;

[Serializable]
public class Monsters : MonoBehaviour {
	public int blood;
	public bool destroyFlag;
	public float destoryTime;
	private int initBlood;

	public Monsters()
	{
		blood = 5;
		destoryTime = 3f;
	}

	public virtual void OnDisable()
	{
		// Restores blood to the value captured in Start, so a re-enabled monster returns at full
		// strength.
		blood = initBlood;
	}

	public virtual void Start()
	{
		initBlood = blood;
		if (destroyFlag)
			UnityEngine.Object.Destroy(gameObject, destoryTime);
	}

	public virtual void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.layer == 9)
		{
			var splatter = (GameObject) Instantiate(Resources.Load("BloodSplatterPrefab"));
			splatter.transform.position = collision.transform.position;
			// Health is lowered by one but never goes below 0.
			if (PlayerStatus.health >= 1)
				PlayerStatus.health--;
			else
				PlayerStatus.health = 0;
		}
	}

	public virtual void Update()
	{
		if (blood <= 0)
			UnityEngine.Object.Destroy(gameObject, 0);
	}
}
