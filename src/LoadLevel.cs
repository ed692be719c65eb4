/*
 * Menu button that stores a "style" preference from its Style value and then loads the scene named
 * by levelName on release.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LoadLevel : MonoBehaviour
{
	public string levelName;
	public Style style;
	
	public void OnMouseDown()
	{
		if (Data.audioSwitch)
			GameObject.FindGameObjectWithTag("AudioButton").transform.audio.Play();
		// Scale is set to an absolute 0.95 rather than multiplied, so repeated presses never
		// shrink it further; z is left as it is.
		Vector3 pressedScale = this.transform.localScale;
		pressedScale.x = 0.95f;
		pressedScale.y = 0.95f;
		this.transform.localScale = pressedScale;
		// Resets timeScale to 1 so a paused game runs normally in the next scene.
		Time.timeScale = 1;
	}
	
	public void OnMouseUp()
	{
		Vector3 releasedScale = this.transform.localScale;
		releasedScale.x = 1;
		releasedScale.y = 1;
		this.transform.localScale = releasedScale;
		// NEW stores 0 and READ stores 1; OTHERS writes nothing, so any earlier style value stays
		// in place.
		switch (style)
		{
			case Style.NEW:
				PlayerPrefs.SetInt("style", 0);
				break;
			case Style.READ:
				PlayerPrefs.SetInt("style", 1);
				break;
		}
		Application.LoadLevel(levelName);
	}
}
