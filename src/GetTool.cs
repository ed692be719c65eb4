/*
 * Pickup that, on contact with a layer 9 collider, equips tool toolNum on the player, hides itself
 * and reactivates every pickup in otherTools.
 */
using UnityEngine;

[System.Serializable]
public class GetTool : MonoBehaviour {
	public int toolNum;
	public Transform[] otherTools;
	
	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			col.transform.FindChild("player").GetChild(0).SendMessage("GetTool", toolNum);
			PlayerStatus.player.tool = toolNum;
			transform.active = false;
			for (int i = 0; i < otherTools.Length; i++)
			{
				otherTools[i].active = true;
			}
		}
	}
}
