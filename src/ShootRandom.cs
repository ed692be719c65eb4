/*
 * Pushes the body in a random direction at Start and on each enable, with strength times 0.1 at
 * Start but strength times 0.001 on enable; the first activation runs both.
 */
using UnityEngine;

[System.Serializable]
public class ShootRandom : MonoBehaviour
{
	public int strength;

	public virtual void Start()
	{
		float length = 0;
		Vector2 pos = default(Vector2);
		// Redraws until the integer point is not the origin, so the division never uses a zero
		// length; (3, 4) gives length 5 and direction (0.6, 0.8).
		while (length == 0){
			pos = new Vector2(UnityEngine.Random.Range(-10, 11), UnityEngine.Random.Range(-10, 11));
			length = Vector2.Distance(Vector2.zero, pos);
		}
		Vector2 dir = new Vector2(pos.x / length, pos.y / length);
		transform.rigidbody2D.AddForce(dir * strength * 0.1f);
	}

	public virtual void OnEnable()
	{
		float length = 0;
		Vector2 pos = default(Vector2);
		while (length == 0){
			pos = new Vector2(UnityEngine.Random.Range(-10, 11), UnityEngine.Random.Range(-10, 11));
			length = Vector2.Distance(Vector2.zero, pos);
		}
		Vector2 dir = new Vector2(pos.x / length, pos.y / length);
		transform.rigidbody2D.AddForce(dir * strength * 0.001f);
	}
}
