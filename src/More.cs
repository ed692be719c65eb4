/*
 * Button that plays a click sound and shrinks on press, then restores its size and asks the
 * Android activity held by JavaData to show an offers wall on release.
 */
using System;
using UnityEngine;

[System.Serializable]
public class More : MonoBehaviour
{
	public void OnMouseDown()
	{
		Vector3 pressedScale = this.transform.localScale;
		pressedScale.x = 0.95f;
		pressedScale.y = 0.95f;
		this.transform.localScale = pressedScale;
		Time.timeScale = 1;
		if (Data.audioSwitch)
			GameObject.FindGameObjectWithTag("AudioButton").transform.audio.Play();
	}
	
	public void OnMouseUp()
	{
		Vector3 releasedScale = this.transform.localScale;
		releasedScale.x = 1;
		releasedScale.y = 1;
		this.transform.localScale = releasedScale;
		// JavaData.Start must already have run; until then the static object is null and this call
		// throws.
		JavaData.androidJavaObject.Call("showOffersWall");
	}
}
