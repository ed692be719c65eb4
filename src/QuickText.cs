/*
 * Each frame shows the PlayerPrefs count stored under the grandparent's name, or 0 if unset.
 */
using UnityEngine;
[System.Serializable]
public class QuickText : MonoBehaviour
{
	public void Update () {
		int num=PlayerPrefs.GetInt(transform.parent.parent.name,0);
		guiText.text="数量:"+num;
	}
}
