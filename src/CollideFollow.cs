/*
 * Parents colliding layer 9 objects under this transform so they ride along, and moves them under
 * the object named game when contact ends.
 */
using UnityEngine;

 [System.Serializable]
public class CollideFollow : MonoBehaviour
{
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		if ( collision.gameObject.layer == 9 )
		{
			collision.transform.parent = transform;
		}
	}
	
	virtual public void OnCollisionExit2D( Collision2D collision )
	{
		if ( collision.gameObject.layer == 9 )
		{
			collision.transform.parent = GameObject.Find( "game" ).transform;
		}
	}
}
