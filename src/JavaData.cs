/*
 * Keeps one persistent link to the Android activity. The first instance survives scene loads,
 * stores UnityPlayer's currentActivity in a static field that other scripts call, and asks it to
 * show an ad. Any later instance destroys itself.
 */
using System;
using UnityEngine;

[System.Serializable]
public class JavaData : MonoBehaviour
{
	/// <summary>
	/// Static, so the flag outlives scene reloads and stops duplicates from running the setup
	/// again.
	/// </summary>
	[System.NonSerialized]
	public static bool hasCreate;
	[System.NonSerialized]
	public static AndroidJavaObject androidJavaObject;
	
	public void Start()
	{
		if (!hasCreate)
		{
			UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
			hasCreate = true;
			var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			androidJavaObject = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			androidJavaObject.Call("showAd");
		}
		else
			UnityEngine.Object.Destroy(this.gameObject);
	}
	
	/// <summary>
	/// int.Parse throws on non-numeric or out-of-range text, so the caller must pass a plain
	/// integer string.
	/// </summary>
	public void OnMoneyChange(string money)
	{
		Money.SaveMoney(int.Parse(money));
	}
}
