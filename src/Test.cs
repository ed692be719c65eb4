/*
 * Shows PlayerStatus.health as text on this object's GUIText every frame.
 */
using UnityEngine;

[System.Serializable]
public class Test : MonoBehaviour {
	public static int testText;
	
	public virtual void Update()
	{
		transform.guiText.text = PlayerStatus.health + string.Empty;
	}
}
