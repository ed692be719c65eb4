/*
 * On its first collision with a layer 8 object, pushes this object sideways toward
 * PlayerStatus.player with a force of speed. When the x values are equal it goes right.
 */
using UnityEngine;

 [System.Serializable]
public class SunShellShootToPlayer : MonoBehaviour
{
	 public float speed = 10;
	
	 private bool hasCollide;
	
	virtual public void OnCollisionEnter2D( Collision2D col )
	{
		if ( hasCollide == false && col.gameObject.layer == 8 )
		{
			if ( PlayerStatus.player.position.x >= transform.position.x )
			{
				transform.rigidbody2D.AddForce( new Vector2( 1, 0 )*speed );
			}
			else
			{
				transform.rigidbody2D.AddForce( new Vector2( - 1, 0 )*speed );
			}
			
			hasCollide = true;
		}
	}
}
