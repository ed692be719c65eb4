/*
 * Moves any colliding object on orgLayer onto targetLayer, and leaves objects on other layers
 * alone.
 */
using UnityEngine;

 [System.Serializable]
public class CollideChangeLayer : MonoBehaviour
{
	 public int orgLayer;
	
	 public int targetLayer;
	
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		if ( collision.gameObject.layer == orgLayer )
		{
			collision.gameObject.layer = targetLayer;
		}
	}
}
