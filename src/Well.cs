/*
 * Holds a boss transform and a key string, with no behaviour of its own.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Well : MonoBehaviour
{
	public Transform boss;
	public string key;
}
