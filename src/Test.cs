using UnityEngine;

[System.Serializable]
public class Test : MonoBehaviour {
	public static int testText;
	
	public virtual void Update()
	{
		((Component) transform).guiText.text = PlayerStatus.health + string.Empty;
	}
}
