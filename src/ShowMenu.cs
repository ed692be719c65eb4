/*
 * While unpaused, plays the click sound if audio is on and toggles the menu on each press.
 */
using UnityEngine;
[System.Serializable]
public class ShowMenu : MonoBehaviour
{
	public Transform menu;
	public void OnMouseDown()
	{
		if(Time.timeScale==1){
			if(Data.audioSwitch)
				GameObject.FindGameObjectWithTag("AudioButton").transform.audio.Play();
			menu.active=!menu.active;
		}
	}
}
