using UnityEngine;

 [System.Serializable]
public class CollideActive : MonoBehaviour
{
	 public Transform[] objs;
	
	 private bool hasTrigger;
	
	virtual public void OnCollisionEnter2D( Collision2D collision )
	{
		// hasTrigger is never set, so every layer 9 contact activates all listed objects again.
		if ( collision.gameObject.layer == 9 && !hasTrigger )
		{
			for ( int i = 0; i < objs.Length; i++ )
			{
				objs[i].active = true;
			}
		}
	}
}
