/*
 * On the first layer 9 collision, resets this object and gives its Move component new endpoints
 * and a new speed.
 */
using UnityEngine;

 [System.Serializable]
public class CollideMove : MonoBehaviour
{
	 public Vector2 startPosition;
	
	 public Vector2 endPosition;
	
	 public float speed = 1;
	
	 private float timer;
	
	 private bool hasCollided;
	
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		if ( hasCollided == false && collision.gameObject.layer == 9 )
		{
			// SendMessage calls each Reset method on this object's components before the new path
			// is written.
			transform.SendMessage( "Reset" );
			( transform.GetComponent( "Move" ) as Move ).startPosition = startPosition;
			( transform.GetComponent( "Move" ) as Move ).endPosition = endPosition;
			( transform.GetComponent( "Move" ) as Move ).speed = speed;
			hasCollided = true;
		}
	}
}
