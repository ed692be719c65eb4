using UnityEngine;

 [System.Serializable]
public class CollideActive : MonoBehaviour
{
	 public Transform[] objs;
	
	 private bool hasTrigger;
	
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		// Only the first layer 9 contact activates the listed objects.
		if ( collision.gameObject.layer == 9 && !hasTrigger )
		{
			for ( int i = 0; i < objs.Length; i++ )
			{
				objs[i].active = true;
			}
			hasTrigger = true;
		}
	}
}
