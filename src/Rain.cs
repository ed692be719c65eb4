/*
 * While a layer 9 collider is inside the trigger and timeScale is 1, spawns one obj every frame at
 * height 2.4 and a random x.
 */
using UnityEngine;

[System.Serializable]
public class Rain : MonoBehaviour {
	public Transform obj;
	public Transform thumder;
	private float maxX;
	private float minX;
	private float y;
	private bool rainFlag;
	
	public Rain()
	{
		maxX = -12;
		minX = -20;
		y = 2.4f;
	}

	public virtual void Update()
	{
		if (rainFlag && Time.timeScale == 1)
		{
			Transform newObj = (Transform) Instantiate(obj);
			// Range(0, 100) gives 0 to 99, so x runs from -12 to -19.92.
			newObj.position = new Vector2(-(UnityEngine.Random.Range(0, 100) * 0.08f + 12), y);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			rainFlag = true;
		}
	}

	public virtual void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
		{
			rainFlag = true;
            // Holding tool 1 turns off collisions between layers 10 and 9 for the whole physics
            // world.
            if (PlayerStatus.player.tool == 1)
                Physics2D.IgnoreLayerCollision(10, 9, true);
		}
	}

	public virtual void OnTriggerExit2D(Collider2D col)
	{
		if (col.gameObject.layer == 9)
			rainFlag = false;
	}
}
