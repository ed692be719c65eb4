/*
 * Sets this object's Animator status to status when a colliding object matches target, which
 * targetStyle reads as a layer number or a tag.
 */
using UnityEngine;

 [System.Serializable]
public class CollideChangeStatus : MonoBehaviour
{
	 public TargetStyle targetStyle;
	
	 public string target = "9";
	
	 public int status = 1;
	
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		switch( targetStyle )
		{
			case TargetStyle.LAYER:
				// Here target must parse as an integer, or int.Parse throws.
				if ( collision.gameObject.layer == int.Parse( target ) )
				{
					( ( Animator )gameObject.GetComponent( typeof( Animator ) ) ).SetInteger( "status", status );
				}
				break;
			
			case TargetStyle.TAG:
				if ( collision.gameObject.tag == target )
				{
					( ( Animator )gameObject.GetComponent( typeof( Animator ) ) ).SetInteger( "status", status );
				}
				break;
		}
	}
}
