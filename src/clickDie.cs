using UnityEngine;

 [System.Serializable]
public class ClickDie : MonoBehaviour
{
	virtual public void OnMouseDown()
	{
		// Pressing shrinks x and y to 0.95 as press feedback.
		if ( Time.timeScale == 1 )
		{
			float x = 0.95f;
			float y = 0.95f;
			Vector3 scale = transform.localScale;
			scale.x = x;
			scale.y = y;
			transform.localScale = scale;
		}
	}
	
	virtual public void OnMouseUp()
	{
		if ( Time.timeScale == 1 )
		{
			int x = 1;
			int y = 1;
			Vector3 scale = transform.localScale;
			scale.x = x;
			scale.y = y;
			transform.localScale = scale;
			// Releasing restores scale 1 and costs the player one health, unless time scale is not
			// 1.
			PlayerStatus.health--;
		}
	}
}
