/*
 * Activates only the selected entry whose index equals the player's current shell or armor number.
 * It runs on enable and on each Changed message; armor -1 activates none.
 */
using UnityEngine;
[System.Serializable]
public class QuickSelect : MonoBehaviour
{

	public GoodsType goodsType;
	public Transform[] selected;
	public void OnEnable()
	{
		Changed();
	}
	public void Changed()
	{
		int num=-1;
		if(goodsType==GoodsType.SHELLS){
			num=PlayerStatus.player.shellNum;
		}else{
			num=PlayerStatus.player.armorNum;
		}
		for(int i=0;i<selected.Length;i++){
			if(i==num){
				selected[i].active=true;
			}else{
				selected[i].active=false;
			}
		}
	}
}
