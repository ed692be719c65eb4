/*
 * On first launch, sets recover to 3 and Money to 100, then sets the first flag so this happens
 * only once.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Gift : MonoBehaviour
{
	public void Awake()
	{
		if (PlayerPrefs.GetInt("first", 0) == 0)
		{
			PlayerPrefs.SetInt("recover", 3);
			PlayerPrefs.SetInt("Money", 100);
			PlayerPrefs.SetInt("first", 1);
		}
	}
}
