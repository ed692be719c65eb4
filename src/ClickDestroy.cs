/*
 * Counts clicks made while Time.timeScale is 1, and destroys obj once totalClickNumber is reached.
 */
using UnityEngine;

 [System.Serializable]
public class ClickDestroy : MonoBehaviour
{
	 public Transform obj;
	
	 public int totalClickNumber = 1;
	
	 private int clickNumber;
	
	 private bool hasDestroy;
	
	virtual public void OnMouseDown()
	{
		if ( Time.timeScale == 1 )
		{
			clickNumber++;
		}
	}
	
	virtual public void FixedUpdate()
	{
		if ( hasDestroy == false && clickNumber >= totalClickNumber )
		{
			// Set first, so the destroy is tried at most once.
			hasDestroy = true;
			if ( obj != null )
			{
				UnityEngine.Object.Destroy( obj.gameObject, 0 );
			}
		}
	}
}
