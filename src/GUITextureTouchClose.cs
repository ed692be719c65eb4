/*
 * At start, scales this GUI texture's inset like the other GUI scripts. Each frame after that, it
 * hides the dialog when a touch or a left mouse press lands on the texture.
 */
using UnityEngine;
[System.Serializable]
public class GUITextureTouchClose : MonoBehaviour
{
	public void Start ()
	{
		Rect inset=transform.guiTexture.pixelInset;
		inset.width=inset.width*ScreenAdaptive.ratioWidth; 
		inset.height=inset.height*ScreenAdaptive.ratioHeight;
		inset.x=inset.x*ScreenAdaptive.ratioWidth; 
		inset.y=inset.y*ScreenAdaptive.ratioHeight;
		transform.guiTexture.pixelInset=inset;
	}
	public void Update ()
	{
		// Any touch phase counts, so a finger resting on the texture closes the dialog on every
		// frame.
		if(Input.touchCount>0)
		{
			foreach(Touch touch in Input.touches)
			{
				if(transform.guiTexture.HitTest(touch.position))
				{
					Dialog.dialogShow=false;
				}
			}
		}
		if(Input.GetMouseButtonDown(0)){
			if(transform.guiTexture.HitTest(Input.mousePosition)){
				Dialog.dialogShow=false;
			}
		}
	}
}
