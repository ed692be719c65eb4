/*
 * Destroys this object after time seconds once obj is destroyed or was never set.
 */
using UnityEngine;

[System.Serializable]
public class DestroyByOthers : MonoBehaviour {
	public float time;
	public Transform obj;
	
	public virtual void Update()
	{
		if (obj == null)
			UnityEngine.Object.Destroy(gameObject, time);
	}
}
