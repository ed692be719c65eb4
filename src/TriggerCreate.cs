/*
 * Spawns a copy of obj with a set position, scale and rotation when a layer-9 object enters, and
 * parents the copy under the scene object named game.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerCreate : MonoBehaviour
{
	public Transform obj;
	public Vector2 position;
	public Vector3 scale;
	public Vector3 rotation;
	public bool destroyFlag;
	public bool redoFlag;
	private bool hasTrigger;
	
	public TriggerCreate()
	{
		scale = new Vector3(1, 1, 1);
	}
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9 && !hasTrigger)
		{
			Transform TmpObj = UnityEngine.Object.Instantiate(obj) as Transform;
			// position is a Vector2, so the copy's z becomes 0.
			TmpObj.position = position;
			TmpObj.localScale = scale;
			TmpObj.eulerAngles = rotation;
			// A scene object named game must exist; otherwise Find returns null and this line
			// throws.
			TmpObj.parent = GameObject.Find("game").transform;
			if (!redoFlag)
				hasTrigger = true;
			// Turns off collisions between layers 8 and 10 for the whole physics world, not just
			// for this copy.
			Physics2D.IgnoreLayerCollision(8, 10, true);
			if (destroyFlag)
				UnityEngine.Object.Destroy(this.gameObject, 0);
		}
	}
}
