/*
 * Keeps PlayerControl.hasWing set while active and clears it when disabled.
 */
using UnityEngine;

[System.Serializable]
public class Wing : MonoBehaviour {
	public virtual void Update()
	{
		PlayerControl.hasWing = true;
	}

	public virtual void OnDisable()
	{
		PlayerControl.hasWing = false;
	}
}
