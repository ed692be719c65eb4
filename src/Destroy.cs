/*
 * Destroys its own game object destroyTime whole seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class Destroy : MonoBehaviour {
	public int destroyTime;
	
	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, destroyTime);
	}
}
