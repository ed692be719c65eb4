using UnityEngine;

[System.Serializable]
public class InitGame : MonoBehaviour {
	public InitGame()
	{
	}
	public virtual void Awake()
	{
	}
}
