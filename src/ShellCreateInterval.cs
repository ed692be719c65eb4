/*
 * Every interval seconds, spawns a copy of shell at this object's position as its child, then
 * resets the timer to zero and drops any overshoot.
 */
using UnityEngine;

 [System.Serializable]
public class ShellCreateInterval : MonoBehaviour
{
	 public Transform shell;
	
	 public float interval = 3;
	
	 public float timer;
	
	virtual public void Update()
	{
		timer += Time.deltaTime;
		
		if ( timer >= interval )
		{
			Transform newShell = ( Transform )UnityEngine.Object.Instantiate( shell );
			newShell.position = gameObject.transform.position;
			newShell.parent = gameObject.transform;
			timer = 0;
		}
	}
}
