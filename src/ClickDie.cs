/*
 * Shrinks this object while it is pressed; on release it restores the scale and takes one point
 * from PlayerStatus.health. Nothing happens while Time.timeScale is not 1.
 */
using UnityEngine;

 [System.Serializable]
public class ClickDie : MonoBehaviour
{
	virtual public void OnMouseDown()
	{
		if ( Time.timeScale == 1 )
		{
			Vector3 scale = transform.localScale;
			scale.x = 0.95f;
			scale.y = 0.95f;
			transform.localScale = scale;
		}
	}
	
	virtual public void OnMouseUp()
	{
		if ( Time.timeScale == 1 )
		{
			Vector3 scale = transform.localScale;
			scale.x = 1;
			scale.y = 1;
			transform.localScale = scale;
			PlayerStatus.health--;
		}
	}
}
