/*
 * When a layer 9 collider enters while the player's tool is 3, activates obj and destroys this
 * object three seconds later.
 */
using UnityEngine;

[System.Serializable]
public class ThumderCheck : MonoBehaviour {
	public Transform obj;
	
	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9 && PlayerStatus.player.tool == 3)
		{
			obj.active = true;
			Object.Destroy(gameObject, 3f);
		}
	}
}
