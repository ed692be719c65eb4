/*
 * On each enable, spawns mosterShell at position. HOREZATION first replaces y with the player's y,
 * VERTICAL replaces x with the player's x, and THIS uses this object's position; the changed field
 * keeps that value afterwards.
 */
using UnityEngine;
[System.Serializable]
public class CreateShell : MonoBehaviour
{
	public Transform mosterShell;
	public Vector2 position;
	public CreateStyle style;
	public void OnEnable()
	{
		switch(style){
			case CreateStyle.HOREZATION:
			position.y=PlayerStatus.player.position.y;
			break;
			case CreateStyle.VERTICAL:
			position.x=PlayerStatus.player.position.x;
			break;
			case CreateStyle.THIS:
			position=transform.position;
			break;
		}
		Transform obj=Instantiate(mosterShell) as Transform;
		obj.position=position;
	}
}
