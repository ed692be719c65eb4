/*
 * While an object on the chosen layer is inside, each listed object gets the component named
 * componentName. On exit, that component is destroyed again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerAddScript : MonoBehaviour
{
	public int layer;
	public string componentName;
	public Transform[] objs;
	
	/// <summary>
	/// The default layer is 9; a value saved in the Inspector replaces it when the component is
	/// deserialized.
	/// </summary>
	public TriggerAddScript()
	{
		layer = 9;
	}
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == layer)
		{
			for (var a = 0; a < objs.Length; a++)
			{
				// This check stops a second copy from being added when the object enters again
				// while the component is still present.
				if (objs[a].transform.gameObject.GetComponent(componentName) == null)
					objs[a].transform.gameObject.AddComponent(componentName);
			}
		}
	}
	
	public void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.layer == layer)
		{
			for (var a = 0; a < objs.Length; a++)
			{
				UnityEngine.Object.Destroy(objs[a].transform.gameObject.GetComponent(componentName));
			}
		}
	}
}
