/*
 * Destroys this object once its viewport x leaves the range 0 to 1. The negated test also catches
 * NaN.
 */
using UnityEngine;
[System.Serializable]
public class OutOfCameraDestroy : MonoBehaviour
{
	public void Update ()
	{
		float point=Camera.mainCamera.WorldToViewportPoint(transform.position).x; 
		if(point>1||!(point>=0)){
			Destroy (gameObject,0);
		}
	}
}
