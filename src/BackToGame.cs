/*
 * While the game runs at normal speed, this button shrinks to 95% on press and plays the click
 * sound if audio is on. On release it restores full size, shows game, hides the object tagged
 * Shop, and opens dialog 2 if health is zero or below.
 */
using UnityEngine;
[System.Serializable]
public class BackToGame : MonoBehaviour
{
	public Transform game;
	public void OnMouseDown(){
		if(Time.timeScale==1){
			Vector3 scale=transform.localScale;
			scale.x=0.95f;
			scale.y=0.95f;
			transform.localScale=scale;
			if(Data.audioSwitch)
				GameObject.FindGameObjectWithTag("AudioButton").transform.audio.Play();
		}
	}
	public void OnMouseUp()
	{
		if(Time.timeScale==1){
			Vector3 scale=transform.localScale;
			scale.x=1;
			scale.y=1;
			transform.localScale=scale;
			game.active=true;
			if(PlayerStatus.health<=0){
				Dialog.childNum=2;
				Dialog.dialogShow=true;
			}
			GameObject.FindGameObjectWithTag("Shop").active=false;
		}
	}
}
