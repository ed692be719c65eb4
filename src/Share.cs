/*
 * Share button whose reward is granted once. On release it asks the Android activity to share.
 * ShareSuccess adds 3 to recover and records hasShare, so later calls skip the bonus and the tip
 * is removed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Share : MonoBehaviour
{
	public GameObject shareTip;
	
	/// <summary>
	/// If a share is already recorded in prefs, the tip is removed when the scene starts.
	/// </summary>
	public void Start()
	{
		if (PlayerPrefs.GetInt("hasShare", 0) == 1)
			UnityEngine.Object.Destroy(shareTip);
	}
	
	public void OnMouseDown()
	{
		if (Data.audioSwitch)
			GameObject.FindGameObjectWithTag("AudioButton").transform.audio.Play();
		Vector3 pressedScale = this.transform.localScale;
		pressedScale.x = 0.95f;
		pressedScale.y = 0.95f;
		this.transform.localScale = pressedScale;
	}
	
	public void OnMouseUp()
	{
		Vector3 releasedScale = this.transform.localScale;
		releasedScale.x = 1;
		releasedScale.y = 1;
		this.transform.localScale = releasedScale;
		// This depends on JavaData having already stored the activity object.
		JavaData.androidJavaObject.Call("share");
	}
	
	/// <summary>
	/// The hasShare guard means only the first call pays out; for example, recover 2 becomes 5 once
	/// and then stays 5.
	/// </summary>
	public void ShareSuccess()
	{
		if (PlayerPrefs.GetInt("hasShare", 0) == 0)
		{
			PlayerPrefs.SetInt("recover", PlayerPrefs.GetInt("recover", 0) + 3);
			PlayerPrefs.SetInt("hasShare", 1);
			UnityEngine.Object.Destroy(shareTip);
		}
	}
}
