/*
 * On contact with a layer 9 collider, tells the player's tools child to show no tool and stores
 * -1.
 */
using UnityEngine;

[System.Serializable]
public class DeleteTools : MonoBehaviour {
	
	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			col.transform.FindChild("player").GetChild(0).SendMessage("GetTool", -1);
			PlayerStatus.player.tool = -1;
		}
	}
}
