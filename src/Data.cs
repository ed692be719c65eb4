/*
 * Holds state shared across scenes in static fields: the shell and armor item lists, read from XML
 * on Awake, and the global sound switch, which starts on.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Data : MonoBehaviour
{
	[System.NonSerializedAttribute]
    public static ArrayList shells;
	[System.NonSerializedAttribute]
    public static ArrayList armors;
	[System.NonSerializedAttribute]
    public static bool audioSwitch=true;
	public void Awake()
	{
		
		shells = XML.LoadShellsFromXML();
        armors=XML.LoadArmorsFromXML();
		
	}
}
