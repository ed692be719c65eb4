/*
 * Scales this GUITexture's pixel width and height once, at Start, by the screen ratios from
 * ScreenAdaptive.
 */
using UnityEngine;
[System.Serializable]
public class ButtonAdaptive : MonoBehaviour
{
	 private float x, y;
    public void Start()
    {
        // Only the size changes, not the inset's x and y; for example, 100x50 with ratios 1.5 and
        // 2 becomes 150x100.
        x = transform.guiTexture.pixelInset.width * ScreenAdaptive.ratioWidth;
        y = transform.guiTexture.pixelInset.height * ScreenAdaptive.ratioHeight;
        Rect inset = transform.guiTexture.pixelInset;
        inset.width =x;
        inset.height = y;
        transform.guiTexture.pixelInset = inset;


    }
}
