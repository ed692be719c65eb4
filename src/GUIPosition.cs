/*
 * At start, moves this object to point's position read as viewport coordinates.
 */
using UnityEngine;
[System.Serializable]
public class GUIPosition : MonoBehaviour
{
	public Transform point;
	public void Start ()
	{
		transform.position=Camera.mainCamera.ViewportToWorldPoint(point.position);
	}
}
