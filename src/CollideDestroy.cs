/*
 * Destroys this object destoryTime seconds after an object on the chosen layer (9 by default)
 * collides with it.
 */
using UnityEngine;

 [System.Serializable]
public class CollideDestroy : MonoBehaviour
{
	 public float destoryTime;
	
	 public int layer = 9;
	
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		if ( collision.gameObject.layer == layer )
		{
			UnityEngine.Object.Destroy( gameObject, destoryTime );
		}
	}
}
