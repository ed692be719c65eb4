/*
 * Saves player and camera state through XML.SaveData whenever a layer-9 collider enters this
 * trigger.
 */
using UnityEngine;
[System.Serializable]
public class SaveGame : MonoBehaviour
{
	public void OnTriggerEnter2D  (Collider2D col) {
		if (col.gameObject.layer==9) {
			XML.SaveData();
		}
	}
}
