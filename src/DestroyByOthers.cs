[System.Serializable]
public class DestroyByOthers : UnityEngine.MonoBehaviour {
	public float time;
	public UnityEngine.Transform obj;
	
	/// <summary>
	/// Once obj is gone, this object is destroyed time seconds later.
	/// </summary>
	public virtual void Update()
	{
		if (obj == null)
			UnityEngine.Object.Destroy(gameObject, time);
	}
}
