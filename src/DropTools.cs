/*
 * When this object is destroyed, activates every transform in tools.
 */
using UnityEngine;

 [System.Serializable]
public class DropTools : MonoBehaviour
{
	 public Transform[] tools;
	
	virtual public void OnDestroy()
	{
		for ( int i = 0; i < tools.Length; i++ )
		{
            tools[i].active = true;
		}
	}
}
