/*
 * After interval seconds, applies one force of size speed along negative x to this object's
 * Rigidbody2D.
 */
using UnityEngine;

 [System.Serializable]
public class ShellShoot : MonoBehaviour
{
	 public float interval = 2;
	
	 public float speed;
	
	 private float timer;
	
	 private bool hasMoved;
	
	virtual public void Start()
	{
	}
	
	virtual public void Update()
	{
		if ( hasMoved == false )
		{
			timer += Time.deltaTime;
			
			if ( timer >= interval )
			{
				transform.rigidbody2D.AddForce( new Vector2( - 1, 0 )*speed );
				hasMoved = true;
			}
		}
	}
}
