[System.Serializable]
public class Destroy : UnityEngine.MonoBehaviour {
	public int destroyTime;
	
	/// <summary>
	/// Destroys this object destroyTime seconds after it starts.
	/// </summary>
	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, destroyTime);
	}
}
