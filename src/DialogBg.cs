/*
 * Each frame, moves this background to the x and y of the active cameras; if several are active,
 * the last one in the list wins.
 */
using UnityEngine;
[System.Serializable]
public class DialogBg : MonoBehaviour
{
	public void Update()
	{
		for(int i = 0; i < Camera.allCamerasCount;i ++)
		{
		if(Camera.allCameras[i].active)
		{
		Vector3 position = transform.position;
		position.x = Camera.allCameras[i].transform.position.x;
		position.y = Camera.allCameras[i].transform.position.y;
		transform.position = position;
		}
		}
	}
}
