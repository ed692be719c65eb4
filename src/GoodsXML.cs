/*
 * Enums naming the text fields of a goods entry and the two goods categories.
 */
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
	ABOUT,
	DURATION
}
[System.Serializable]
public enum GoodsType
{
	SHELLS,
	ARMORS
}
