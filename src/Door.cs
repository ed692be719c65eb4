using UnityEngine;

[System.Serializable]
public class Door : MonoBehaviour
{
	public Transform nextDoor;
	private float timer;
	private float stayTimer;

	/// <summary>
	/// Returns the animator to status 0 once 0.4 seconds have passed since the last teleport.
	/// </summary>
	public virtual void Update()
	{
		if (timer >= 0.4f)
			((Animator) this.GetComponent(typeof(Animator))).SetInteger("status", 0);
		else
			timer += Time.deltaTime;
	}

	public virtual void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			stayTimer += Time.deltaTime;
			// The player must stand in the door for more than 2 seconds; stayTimer keeps counting
			// while they stay, so they are moved again on each later frame.
			if (stayTimer > 2)
            {
                ((Animator) this.GetComponent(typeof(Animator))).SetInteger("status", 1);
				timer = 0;
				// x and y are copied from nextDoor, while z stays the player's own.
				Vector3 position = col.transform.position;
				position.x = nextDoor.position.x;
				position.y = nextDoor.position.y;
				col.transform.position = position;
			}
		}
	}

	public virtual void OnTriggerExit2D(Collider2D col)
	{
		// The player leaving resets the wait, so the 2 seconds must be spent in one stay.
		if (col.gameObject.layer == 9)
			stayTimer = 0;
	}
}
