/*
 * When a layer 9 object collides, sets status on the first Animator found on this object or its
 * children.
 */
using UnityEngine;

 [System.Serializable]
public class CollideChangeStatusInChildren : MonoBehaviour
{
	 public int status = 1;
	
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		if ( collision.gameObject.layer == 9 )
		{
			( ( Animator )gameObject.GetComponentInChildren( typeof( Animator ) ) ).SetInteger( "status", status );
		}
	}
}
