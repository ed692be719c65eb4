/*
 * Keeps the coin balance in PlayerPrefs under "Money", defaulting to 0, and shows it in this
 * GUIText every frame.
 */
using UnityEngine;
using System;
[Serializable]
public class Money : MonoBehaviour
{
	public void Update()
	{
        transform.guiText.text = "金币：" + PlayerPrefs.GetInt("Money", 0);
	}
	public static int GetMoney()
	{
		return PlayerPrefs.GetInt("Money", 0);
	}
	public static void SaveMoney(int money)
	{
		PlayerPrefs.SetInt("Money", money);
	}
	public static void AddMoney(int money)
	{
		PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money", 0) + money);
	}
	/// <summary>
	/// Deducts only when the balance covers the amount; for example, a balance of 100 buying at 80
	/// leaves 20 and returns true, while buying at 120 returns false and changes nothing.
	/// </summary>
	public static bool SpendMoney(int money)
	{
		if(money <= PlayerPrefs.GetInt("Money", 0))
		{
			PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money",0)-money);
		    return true;
		}
		return false;
	}
}
