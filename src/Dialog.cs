/*
 * Shows the dialog child picked by the static childNum while dialogShow is set, and restores
 * normal time once it is cleared.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class Dialog : MonoBehaviour
{
	
public Transform[]dialogs;
	[System.NonSerializedAttribute]
public static int childNum;
	[System.NonSerializedAttribute]
public static bool dialogShow;
	
	public void Start()
	{
		
	}
	public void Update()
	{
		// This only turns a dialog on; DialogFadeIn turns itself off when it is no longer
		// selected.
		if(dialogShow)
			dialogs[childNum].active = true;
		else 
		Time.timeScale = 1;
	}
	/// <summary>
	/// After one real second, freezes game time.
	/// </summary>
	public IEnumerator DialogShowDelay()
	{
		yield return new WaitForSeconds(1);
		Time.timeScale = 0;
	}
}
