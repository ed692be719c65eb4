/*
 * When a layer-9 object enters, spawns a copy of obj just ahead of it at a fixed height and pushes
 * it downward.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerShootAtEnterPoint : MonoBehaviour
{
	public Transform obj;
	public float positionY;
	public Vector3 scale;
	public Vector3 rotation;
	public bool destroyFlag;
	public bool redoFlag;
	public int shootSpeed;
	private bool hasTrigger;
	
	public TriggerShootAtEnterPoint()
	{
		scale = new Vector3(1, 1, 1);
	}
	
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9 && !hasTrigger)
		{
			Transform TmpObj = UnityEngine.Object.Instantiate(obj) as Transform;
			Vector3 tmpPosition = TmpObj.position;
			// x is the entering object's x plus 0.3; for example, 4.0 gives 4.3. z comes from the
			// spawned copy.
			tmpPosition.x = col.transform.position.x + 0.3f;
			tmpPosition.y = positionY;
			TmpObj.position = tmpPosition;
			TmpObj.localScale = scale;
			TmpObj.eulerAngles = rotation;
			// A scene object named game must exist for this parenting to work.
			TmpObj.parent = GameObject.Find("game").transform;
			// The prefab must already have a Rigidbody2D, because nothing here adds one; the force
			// is shootSpeed straight down.
			TmpObj.rigidbody2D.AddForce(-Vector2.up * shootSpeed);
			if (!redoFlag)
				hasTrigger = true;
			Physics2D.IgnoreLayerCollision(8, 10, true);
			if (destroyFlag)
				UnityEngine.Object.Destroy(this.gameObject, 0);
		}
	}
}
