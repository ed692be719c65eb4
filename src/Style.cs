/*
 * Enum of scene start modes; LoadLevel saves NEW as 0 and READ as 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum Style
{
	NEW,
	READ,
	OTHERS
}
