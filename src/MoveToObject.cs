/*
 * Slides from its start toward a point one unit left of the object named "player", then sets its
 * Animator status to 1 once a layer 9 collider enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class MoveToObject : MonoBehaviour
{
	public float speed;
	public GameObject obj;
	private Vector2 startPosition;
	private Vector2 endPosition;
	private float timer;
	private bool isCollision;

	public virtual void Start()
	{
		// obj is overwritten, so an inspector value is ignored and a game object named player must
		// exist.
		obj = GameObject.Find("player");
		startPosition = this.transform.position;
		endPosition = obj.transform.position;
		endPosition.x = (endPosition.x - 1);
		print(endPosition);
	}

	public virtual void FixedUpdate()
	{
		if (!isCollision)
		{
			// Lerp clamps t to 1, so movement rests at endPosition for t from 1 to 1.2; with speed
			// 2 it arrives after half a second.
			timer += Time.deltaTime * speed;
			if (timer <= 1.2f)
				this.transform.position = Vector2.Lerp(startPosition,  endPosition, timer);
		}
		else
		{
			((Animator) this.transform.GetComponent(typeof(Animator))).SetInteger("status", 1);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			isCollision = true;
		}
	}
}
