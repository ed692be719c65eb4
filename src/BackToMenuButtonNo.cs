/*
 * Mouse-up handler with an empty body, so a click here does nothing.
 */
using UnityEngine;
[System.Serializable]
public class BackToMenuButtonNo : MonoBehaviour
{
	public void OnMouseUp()
	{
		
	}
}
