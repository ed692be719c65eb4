/*
 * Makes this GUI texture an on-screen jump or fire button. While the game is unpaused, a touch
 * beginning on it shrinks it and sends Jump or Fire to the Player. Space and Left Control send the
 * same messages from a keyboard.
 */
using UnityEngine;
[System.Serializable]
public class TouchEvent : MonoBehaviour
{
	public ButtonStyle buttonStyle;
	private float click;
	private float normal;
	public void Start ()
	{
		// Both axes use the height ratio, so the button stays square on any screen aspect.
		Rect inset=transform.guiTexture.pixelInset;
		inset.width=inset.width*ScreenAdaptive.ratioHeight; 
		inset.height=inset.height*ScreenAdaptive.ratioHeight;
		inset.x=inset.x*ScreenAdaptive.ratioHeight; 
		inset.y=inset.y*ScreenAdaptive.ratioHeight;
		transform.guiTexture.pixelInset=inset;
		normal=transform.guiTexture.pixelInset.width;
		// The pressed size is nine tenths of the scaled width, e.g. 100 px gives 90.
		click=transform.guiTexture.pixelInset.width/10*9;
	}
	public void Update ()
	{
		if(Time.timeScale==1){
		if(Input.touchCount>0)
		{
			foreach(Touch touch in Input.touches)
			{
				if(transform.guiTexture.HitTest(touch.position))
				{
					Rect inset;
					switch(buttonStyle){
					case ButtonStyle.JUMP:  
						inset=transform.guiTexture.pixelInset;
						// Only the Began phase sends the message, so a held finger sends one Jump
						// or Fire. Later phases restore the normal size, using the width for the
						// height too.
						if(touch.phase==TouchPhase.Began){
							inset.width=click; 
							inset.height=click;
							transform.guiTexture.pixelInset=inset;
							GameObject.FindWithTag("Player").SendMessage("Jump");
						}else{
							inset.width=normal; 
							inset.height=normal;
							transform.guiTexture.pixelInset=inset;
						}break;
					case ButtonStyle.SHOOT:
						inset=transform.guiTexture.pixelInset;
						if(touch.phase==TouchPhase.Began){
							inset.width=click; 
							inset.height=click;
							transform.guiTexture.pixelInset=inset;
							GameObject.FindWithTag("Player").SendMessage("Fire");
						}else{
							inset.width=normal; 
							inset.height=normal;
							transform.guiTexture.pixelInset=inset;
						}		
						break;
					}
				}
			}
		}
		
		
		if(Input.GetKeyDown(KeyCode.Space)){  
			GameObject.FindWithTag("Player").SendMessage("Jump");  
		}  
		if(Input.GetKeyDown(KeyCode.LeftControl)){  
			GameObject.FindWithTag("Player").SendMessage("Fire");  
		}
		}
	}
}
