/*
 * Two enums naming on-screen control buttons and the actions of menu and shop buttons.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum ButtonStyle
{
	LEFT,
	RIGHT,
	UP,
	DOWN,
	JUMP,
	SHOOT
}
[System.Serializable]
public enum ButtonType
{
	PAY,
	CANCEL,
	USE,
	BACKTOMENU,
	GOTOSHOP,
	DONTGOTOSHOP
}
