/*
 * Quick-bar item whose name is its PlayerPrefs count key. While unpaused, an owned item becomes
 * the player's shell or toggles its armor, then sends Changed to the parent; an unowned item opens
 * dialog 3.
 */
using UnityEngine;

[System.Serializable]
public class QuickButton : MonoBehaviour
{
	public GoodsType goodsType;
	public int num;
	private int click=-1;
	public void OnMouseDown()
	{
		if(Time.timeScale==1){
			if(PlayerPrefs.GetInt(transform.name,0)>0){
				switch(goodsType){
					case GoodsType.SHELLS:
					PlayerStatus.player.shellNum=num;
					break;
					case GoodsType.ARMORS:
					if(PlayerStatus.player.armorNum!=num){
						PlayerStatus.player.armorNum=num;
					}else{
						PlayerStatus.player.armorNum=-1;
					}
					// click holds the armor this button last set, or -1 after toggling off, so
					// OnDisable removes only armor it equipped.
					click=PlayerStatus.player.armorNum;
					GameObject.FindGameObjectWithTag("Player").SendMessage("SetArmor");
					break;
				}
				transform.parent.SendMessage("Changed");
			}else{
				Dialog.childNum=3;
				Dialog.dialogShow=true;
			}
		}
	}
	public void OnDisable()
	{
		if(goodsType==GoodsType.ARMORS&&click==num){
			GameObject.FindGameObjectWithTag("Player").SendMessage("DestroyArmor");
			click=-1;
		}
	}
}
