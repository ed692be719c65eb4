/*
 * Shop button back to the menu: it shrinks to 0.95 on press and, on release, restores its scale
 * and loads the "menu" scene.
 */
using UnityEngine;
[System.Serializable]
public class ShopBackToMenu : MonoBehaviour
{
	public void OnMouseDown()
	{
		// Both handlers are skipped while a dialog has time frozen.
		if(Time.timeScale == 1)
		{
			Vector3 scale = transform.localScale;
			scale.x = 0.95f;
			scale.y = 0.95f;
			transform.localScale = scale;
			if(Data.audioSwitch)
				GameObject.FindGameObjectWithTag("AudioButton").transform.audio.Play();
		}
	}
	public void OnMouseUp()
	{
		if(Time.timeScale == 1)
		{
			Vector3 scale = transform.localScale;
			scale.x = 1;
			scale.y = 1;
			transform.localScale = scale;
			Application.LoadLevel("menu");
		}
	}
}
