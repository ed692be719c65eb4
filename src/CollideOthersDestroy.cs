/*
 * When a layer 9 object collides with this one, destroys obj rather than this object, after
 * destoryTime seconds.
 */
using UnityEngine;

 [System.Serializable]
public class CollideOthersDestroy : MonoBehaviour
{
	 public Transform obj;
	
	 public float destoryTime;
	
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		if ( collision.gameObject.layer == 9 )
		{
			UnityEngine.Object.Destroy( obj.gameObject, destoryTime );
		}
	}
}
