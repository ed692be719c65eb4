using System;
using UnityEngine;

[System.Serializable]
public enum GoodsText
{
	PATH,
	NAME,
	SELLER,
	PRICE,
	CONTENT,
	ABOUT
}
[System.Serializable]
public enum GoodsType
{
	SHELLS,
	ARMORS
}
