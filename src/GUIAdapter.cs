/*
 * At start, scales this GUI texture's inset by ScreenAdaptive's width and height ratios, so those
 * must already be set.
 */
using UnityEngine;
[System.Serializable]
public class GUIAdapter : MonoBehaviour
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
}
