/*
 * Sets this camera's aspect ratio to 5:3 each time it is enabled.
 */
using UnityEngine;

[System.Serializable]
public class ShopCamera : MonoBehaviour
{
	public virtual void OnEnable()
	{
		gameObject.camera.aspect = 5/3f;
	}
}
