/*
 * After interval seconds, detaches this object from its parent and pushes it once toward
 * PlayerStatus.player.
 */
using UnityEngine;

 [System.Serializable]
public class ShellMoveToPlayer : MonoBehaviour
{
	 public float interval = 2;
	
	 public float speed;
	
	 private float timer;
	
	 private bool hasMoved;
	
	virtual public void Update()
	{
		if ( hasMoved == false )
		{
			timer += Time.deltaTime;
			
			if ( timer >= interval )
			{
				float distance = Vector2.Distance( transform.position, PlayerStatus.player.position );
				
				// Dividing by the distance gives a unit vector, so the force has size speed at any
				// range.
				Vector2 dir = ( PlayerStatus.player.position - ( Vector2 )transform.position ) / distance;
				
				transform.parent = null;
				transform.rigidbody2D.AddForce( dir*speed );
				hasMoved = true;
			}
		}
	}
}
