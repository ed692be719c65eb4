/*
 * While Escape is held, plays the click sound if sound is on, then loads the "menu" scene.
 */
using UnityEngine;
[System.Serializable]
public class BackToMenu : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetKey(KeyCode.Escape)) //安卓手机返回键
		{
			if(Data.audioSwitch)
			GameObject.FindGameObjectWithTag ("AudioButton").transform.audio.Play();
			Application.LoadLevel("menu");
		}
			
	}
}
