/*
 * Describes a shop item; its path doubles as the PlayerPrefs key for how many the player owns,
 * which defaults to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GoodsBean : MonoBehaviour
{
    public String path;
    public String gname;
    public String seller;
    public int price;
    public String content;
    public String about;
    public int duration;
    public int getNumbers()
    {
        return PlayerPrefs.GetInt(path, 0);
    }
    public void saveNumbers(int number)
    {
        PlayerPrefs.SetInt(path, number);
    }
}
