/*
 * Locks the camera to an 800:480 aspect and stores the screen's ratios to 800x480 for the GUI
 * scripts' Start methods.
 */
using UnityEngine;
[System.Serializable]
public class ScreenAdaptive : MonoBehaviour
{
	public static float ratioHeight;
	public static float ratioWidth;
	public void Awake ()
	{
		Camera.mainCamera.aspect=800f/480f;
		ratioHeight=Screen.height/480f;
		ratioWidth=Screen.width/800f;
	}
}
