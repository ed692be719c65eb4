/*
 * Projectile that subtracts hit from the Monsters component on layer 11 colliders, and destroys
 * itself on any contact except layer 20, after 3 seconds, or once it leaves the view horizontally.
 */
using UnityEngine;

[System.Serializable]
public class Shell : MonoBehaviour
{
	public HitStyle hitStyle;
	public int hit;

	public Shell()
	{
		hit = 1;
	}

	public virtual void Awake()
	{
		if (Data.audioSwitch)
			((AudioSource) transform.GetComponent(typeof(AudioSource))).enabled = true;
		else
			((AudioSource) transform.GetComponent(typeof(AudioSource))).enabled = false;
	}

	public virtual void Start()
	{
		if (this.hitStyle == HitStyle.RANDOM)
			this.hit = Random.RandomRange(0, this.hit);
		Destroy(gameObject, 3);
	}

	public virtual void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.layer == 11)
		{
			((Monsters) collision.gameObject.GetComponent("Monsters")).blood -= hit;
		}
		if (collision.gameObject.layer != 20)
			Destroy(gameObject, 0);
	}

	public virtual void Update()
	{
		float viewPosition = Camera.mainCamera.WorldToViewportPoint(transform.position).x;
		// Viewport x outside 0 to 1 means the shell has left the camera's horizontal view.
		if (viewPosition > 1 || viewPosition < 0)
			Destroy(gameObject, 0);
	}
}
