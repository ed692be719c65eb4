/*
 * Once the countdown in time reaches zero, sets this object's Euler angles to rotation on every
 * frame.
 */
using UnityEngine;

 [System.Serializable]
public class ChangeRotation : MonoBehaviour
{
	 public float time;
	
	 public Vector3 rotation;
	
	virtual public void Update()
	{
		time -= Time.deltaTime;
		
		if ( time <= 0 )
		{
			transform.eulerAngles = rotation;
		}
	}
}
