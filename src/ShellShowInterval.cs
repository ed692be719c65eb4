/*
 * Shows shell from interval until interval + showTime seconds, then hides it and restarts; the
 * defaults give a 4 second cycle that shows it from 3 to 4.
 */
using UnityEngine;

 [System.Serializable]
public class ShellShowInterval : MonoBehaviour
{
	 public Transform shell;
	
	 public float interval = 3;
	
	 public float showTime = 1;
	
	 public float timer;
	
	virtual public void Update()
	{
		timer += Time.deltaTime;
		
		if ( timer >= interval && timer < interval + showTime )
		{
			shell.active = true;
		}
		else if ( timer >= interval + showTime )
		{
			shell.active = false;
			timer = 0;
		}
	}
}
