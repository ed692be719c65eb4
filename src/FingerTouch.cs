/*
 * Virtual joystick that writes a unit direction into the static FingerTouch.direction, which other
 * code reads. The first touch that is not on either of the two buttons in btn drives it: touch 0,
 * or touch 1 when touch 0 is on a button. On touch start, finger and fingerBg appear at the
 * contact point. The finger then follows the touch while fingerBg stays at the start. Arrow keys
 * also set the direction. Nothing here runs while a dialog has time frozen.
 */
using UnityEngine;
[System.Serializable]
public class FingerTouch : MonoBehaviour
{
	/// <summary>
	/// btn must hold at least two GUITextures; touches on them are left to those buttons.
	/// </summary>
	public Transform[] btn;
	public Transform finger;
	public Transform fingerBg;
	
	[System.NonSerializedAttribute]
	public static Vector2 direction = Vector2.zero;
	private Vector2 startPosition;
	private Vector2 endPosition;
	private Touch touch;
	public void Update()
	{
		if (Time.timeScale == 1)
		{
		if(Input.touchCount > 0 )
		{
			if(!btn[0].guiTexture.HitTest(Input.GetTouch(0).position))
			if(!btn[1].guiTexture.HitTest(Input.GetTouch(0).position))
			{
			touch = Input.GetTouch(0);
			// The start point is kept so that later moves are measured from where the finger first
			// landed.
			if(touch.phase  == TouchPhase.Began) 
			{
				startPosition = Input.GetTouch(0).position;
				finger.active = true;
				fingerBg.active = true;
				
				// GUITextures are placed in viewport space, so screen pixels are converted first.
				finger.position = Camera.mainCamera.ScreenToViewportPoint(startPosition);
				fingerBg.position = Camera.mainCamera.ScreenToViewportPoint(startPosition);
				
			}
			if(touch.phase == TouchPhase.Moved)
			{
				
				endPosition = Input.GetTouch(0).position;
				// Divides the offset by its length to get a unit vector; for example, start
				// (100,100) and current (130,140) give (30,40) / 50 = (0.6,0.8).
				FingerTouch.direction = (endPosition - startPosition) / Vector2.Distance(startPosition,endPosition);
				
				finger.position = Camera.mainCamera.ScreenToViewportPoint(Input.GetTouch(0).position);
				
			}
			// Lifting the finger zeroes the direction and hides both joystick images.
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				
					FingerTouch.direction = Vector2.zero;
					finger.active = false;
					fingerBg.active = false;
				
			}
			}
			// A second finger drives the joystick only while the first is holding a button.
			if(btn[0].guiTexture.HitTest(Input.GetTouch(0).position) || btn[1].guiTexture.HitTest(Input.GetTouch(0).position))
				if(Input.touchCount > 1)
				if(!btn[0].guiTexture.HitTest(Input.GetTouch(1).position))
				if(!btn[1].guiTexture.HitTest(Input.GetTouch(1).position))
			{
			touch = Input.GetTouch(1);
			if(touch.phase  == TouchPhase.Began) 
			{
				startPosition = Input.GetTouch(1).position;
				finger.active = true;
				fingerBg.active = true;
				
				finger.position = Camera.mainCamera.ScreenToViewportPoint(startPosition);
				fingerBg.position = Camera.mainCamera.ScreenToViewportPoint(startPosition);
				
			}
			if(touch.phase == TouchPhase.Moved)
			{
				
				endPosition = Input.GetTouch(1).position;
				FingerTouch.direction = (endPosition - startPosition) / Vector2.Distance(startPosition,endPosition);
				
				finger.position = Camera.mainCamera.ScreenToViewportPoint(Input.GetTouch(1).position);
				
			}
			if(Input.GetTouch(1).phase == TouchPhase.Ended)
			{
				
					FingerTouch.direction = Vector2.zero;
					finger.active = false;
					fingerBg.active = false;
				
			}
			}
		}
		// Keys are checked after touch, so a held arrow overrides it; if several are held, the
		// last check (Down) wins.
		if(Input.GetKey(KeyCode.RightArrow))
			FingerTouch.direction = Vector2.right;
		if(Input.GetKey(KeyCode.LeftArrow))
			FingerTouch.direction = -Vector2.right;
		if(Input.GetKey(KeyCode.UpArrow))
			FingerTouch.direction = Vector2.up;
		if(Input.GetKey(KeyCode.DownArrow))
			FingerTouch.direction = -Vector2.up;
		// Releasing any arrow zeroes the direction, even if another arrow is still held.
		if(Input.GetKeyUp(KeyCode.RightArrow)||Input.GetKeyUp(KeyCode.LeftArrow)||Input.GetKeyUp(KeyCode.UpArrow)||Input.GetKeyUp(KeyCode.DownArrow))
			FingerTouch.direction = Vector2.zero;
		}
	}
}
