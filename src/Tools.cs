/*
 * Shows only the tool at index toolNum and hides the rest; -1 hides all and clears hasWing.
 */
using System;
using UnityEngine;

[Serializable]
public class Tools : MonoBehaviour
{
	public Transform[] tools;

	public virtual void GetTool(int toolNum)
	{
		if (toolNum == -1)
			PlayerControl.hasWing = false;
		for (int i = 0; i < tools.Length; i++)
		{
			if (i == toolNum)
				tools[i].active = true;
			else
				tools[i].active = false;
		}
	}
}
