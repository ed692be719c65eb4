/*
 * Has only an empty Awake, so attaching it has no effect.
 */
using UnityEngine;

[System.Serializable]
public class InitGame : MonoBehaviour {
	public virtual void Awake()
	{
	}
}
