[System.Serializable]
public class FollowPlayer : UnityEngine.MonoBehaviour {
	public float speed;
	
	public virtual void Update()
	{
		// Divides the offset by its length to get a unit direction; if the distance is 0 this
		// divides by zero.
		float distance = UnityEngine.Vector2.Distance(PlayerStatus.player.position, this.transform.position);
		// Moves speed units per frame, not per second.
		UnityEngine.Vector2 direction = (PlayerStatus.player.position - (UnityEngine.Vector2) ((UnityEngine.Component) this.transform).transform.position) / distance;
		((UnityEngine.Component) this.transform).transform.Translate((UnityEngine.Vector3) (direction * speed));
	}
}
