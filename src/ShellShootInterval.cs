/*
 * Each time timer passes interval, spawns shell at this position, as a child when asChild is set,
 * and pushes it with force.
 */
using UnityEngine;

 [System.Serializable]
public class ShellShootInterval : MonoBehaviour
{
	 public Transform shell;
	
	 public float interval = 3;
	
	 public float timer;
	
	 public Vector2 force;
	
	 public bool random;
	
	 public bool asChild;
	
	virtual public void FixedUpdate()
	{
		timer += Time.deltaTime;
		
		if ( timer >= interval )
		{
			int a = 1;
			if ( random )
			{
				// The int overload of Range excludes 2, so a is 0 or 1 and each volley has an even
				// chance to fire.
				a = Random.Range( 0, 2 );
			}
			
			if ( a == 1 )
			{
				Transform newShell = ( Transform )UnityEngine.Object.Instantiate( shell );
				newShell.position = gameObject.transform.position;
				
				if ( asChild )
				{
					newShell.parent = gameObject.transform;
				}
				
				newShell.rigidbody2D.AddForce( force );
			}
			
			timer = 0;
		}
	}
}
