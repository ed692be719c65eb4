/*
 * Quit button that gives press feedback on mouse down and exits the application on release;
 * QuitGame exits directly for callers outside the mouse events.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Quit : MonoBehaviour
{
	public void OnMouseUp()
	{
		Vector3 releasedScale = this.transform.localScale;
		releasedScale.x = 1;
		releasedScale.y = 1;
		this.transform.localScale = releasedScale;
		// Application.Quit is ignored in the Unity editor, so exiting can only be tested in a
		// built player.
		Application.Quit();
	}
	
	public void OnMouseDown()
	{
		Vector3 pressedScale = this.transform.localScale;
		pressedScale.x = 0.95f;
		pressedScale.y = 0.95f;
		this.transform.localScale = pressedScale;
		if (Data.audioSwitch)
			GameObject.FindGameObjectWithTag("AudioButton").transform.audio.Play();
	}
	
	public void QuitGame()
	{
		Application.Quit();
	}
}
