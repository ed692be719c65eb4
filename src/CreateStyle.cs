/*
 * Enum listing four creation style values, starting with DEFAULT as zero.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum CreateStyle
{
	DEFAULT,
	HOREZATION,
	VERTICAL,
	THIS
}
