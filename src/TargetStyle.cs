/*
 * Enum choosing whether a target is matched by layer or by tag.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum TargetStyle
{
	LAYER,
	TAG
}
