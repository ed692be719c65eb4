/*
 * Each frame shows the PlayerPrefs "recover" count, or 0 when unset, after a multiplication sign.
 */
using UnityEngine;
[System.Serializable]
public class RecoverNum : MonoBehaviour
{
	public void Update ()
	{
		guiText.text="× "+PlayerPrefs.GetInt("recover");
	}
}
