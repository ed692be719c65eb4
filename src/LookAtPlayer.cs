/*
 * Flips horizontally to face the stored player position: x scale -1 when the player is to the
 * right, otherwise 1.
 */
using UnityEngine;

[System.Serializable]
public class LookAtPlayer : MonoBehaviour {
	
	public virtual void Update()
	{
		Vector3 scale = transform.localScale;
		if (PlayerStatus.player.position.x > transform.position.x) {
			scale.x = -1;
		} else {
			scale.x = 1;
		}
		transform.localScale = scale;
	}
}
