/*
 * Buys the item held in ShowDetail.goods: the price is taken from the stored balance and the owned
 * count under the item's path key goes up by one, or dialog 0 opens if the money falls short.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BuyButton : MonoBehaviour
{
    public void OnMouseDown()
	{
		// A timeScale of 1 means no dialog has paused the game.
		if(Time.timeScale == 1)
		{
			if(Data.audioSwitch)
				GameObject.FindGameObjectWithTag("AudioButton").transform.audio.Play();
			if(Money.SpendMoney(ShowDetail.goods.price))
			PlayerPrefs.SetInt(ShowDetail.goods.path,PlayerPrefs.GetInt(ShowDetail.goods.path,0)+1);
			else
			{
				Dialog.childNum = 0;
				Dialog.dialogShow = true;
			}
		}
	}
	/// <summary>
	/// int.Parse throws if the text is not a whole number.
	/// </summary>
	public void BuySuccess(String money)
	{
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money",0)+int.Parse(money));
		Dialog.dialogShow = false;
	}
}
