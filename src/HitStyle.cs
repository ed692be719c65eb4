/*
 * Enum with two hit styles, FIXED and RANDOM.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum HitStyle
{
	FIXED,
	RANDOM
}
