/*
 * Moves toward the stored player position along the normalized direction.
 */
using UnityEngine;

[System.Serializable]
public class FollowPlayer : MonoBehaviour {
	public float speed;
	
	public virtual void Update()
	{
		float distance = Vector2.Distance(PlayerStatus.player.position, this.transform.position);
		Vector2 direction = (PlayerStatus.player.position - (Vector2) this.transform.position) / distance;
		// Translate is not scaled by deltaTime, so speed is a distance per frame.
		this.transform.Translate(direction * speed);
	}
}
