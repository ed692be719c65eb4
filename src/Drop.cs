/*
 * Repeatedly spawns copies of obj at this object's position, each after a random wait.
 */
using System;
using UnityEngine;

[Serializable]
public class Drop : MonoBehaviour
{
	public Transform obj;
	public float interval;
	private bool start;
	private float timer;

	public Drop()
	{
		interval = 5;
		start = true;
	}

	public virtual void Start()
	{
		// Integer Random.Range excludes 6, so the wait is 1 to 5 tenths of interval: with interval
		// 5, 0.5 to 2.5 seconds.
		timer = UnityEngine.Random.Range(1, 6) * 0.1f * interval;
	}

	public virtual void Update()
	{
		if (start)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				Transform newObj = (Transform) UnityEngine.Object.Instantiate(obj);
				newObj.position = transform.position;
				timer = UnityEngine.Random.Range(1, 6) * 0.1f * interval;
			}
		}
	}

	public virtual void IsStart()
	{
		start = true;
	}
}
