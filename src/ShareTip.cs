/*
 * Removes its own object at start once a share has been recorded.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ShareTip : MonoBehaviour
{
	public void Start()
	{
		if (PlayerPrefs.GetInt("hasShare", 0) == 1)
			UnityEngine.Object.Destroy(this.gameObject);
	}
}
