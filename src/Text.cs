/*
 * Scales a GUIText's font size and pixel offset to the screen once, at Start. While
 * followParentPosition is set, it also keeps the text at its parent's on-screen position each
 * frame.
 */
using UnityEngine;
[System.Serializable]
public class Text : MonoBehaviour
{
	public bool followParentPosition;
	/// <summary>
	/// Sets the default to following; a value saved on the component in the Inspector replaces it.
	/// </summary>
	public Text()
{
followParentPosition = true;
}

public void Start () 
{

transform.guiText.fontSize = (int)(transform.guiText.fontSize * ScreenAdaptive.ratioWidth);
Vector2 offset = transform.guiText.pixelOffset;
offset.x *= ScreenAdaptive.ratioWidth;
offset.y *= ScreenAdaptive.ratioHeight;
transform.guiText.pixelOffset = offset;
	if(followParentPosition)
	{
	Vector3 position = transform.position;
	// The parent's world position becomes viewport x and y, which is the space a GUIText is placed
	// in; z is left unchanged.
	position.x = Camera.mainCamera.WorldToViewportPoint(transform.parent.position).x;
	position.y = Camera.mainCamera.WorldToViewportPoint(transform.parent.position).y;
	transform.position = position;
	}
}


public void Update () 
{
	// Repeating this every frame keeps the text on its parent as the parent or the camera moves.
	if(followParentPosition)
	{
		Vector3 position = transform.position;
		position.x = Camera.mainCamera.WorldToViewportPoint(transform.parent.position).x;
		position.y = Camera.mainCamera.WorldToViewportPoint(transform.parent.position).y;
		transform.position = position;
	}
}
}
