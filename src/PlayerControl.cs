/*
 * Drives the player from FingerTouch.direction on each physics step: walking, climbing, flying,
 * jumping and firing shells, and it publishes an animation state through PlayerStatus.status.
 * Contact with layers 8, 10 or 13 marks the player grounded and allows one jump, while a layer 14
 * trigger makes the body kinematic for climbing. The static hasWing, set by Wing and cleared by
 * Tools, switches gravity off. After each move the sprite faces the travel direction and the
 * camera jumps a screen when the player leaves the view.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerControl : MonoBehaviour
{
	public static float runSpeed = 2.2f;
	public static int jumpSpeed = 270;
	public static int shootSpeed = 2;
	private bool jump;
	private bool climbed;
	private Vector3 maxPosition;
	private bool grounded;
	public static bool hasWing;
	private float x;
	private float y;

	public virtual void Start() {
		maxPosition = Camera.mainCamera.ScreenToWorldPoint(Vector3.one);
		// Clears any leftover touch direction so the player does not start moving.
		FingerTouch.direction = Vector2.zero;
	}

	/// <summary>
	/// Runs each physics step while touching; any other contact clears jump unless flying.
	/// </summary>
	public virtual void OnCollisionStay2D(Collision2D collision) {
		if (collision.gameObject.layer == 8 || collision.gameObject.layer == 10 || collision.gameObject.layer == 13) {
			if (!hasWing)
				jump = true;
			grounded = true;
		} else if (!hasWing)
			jump = false;
	}

	public virtual void OnCollisionExit2D(Collision2D collision) {
		if (collision.gameObject.layer == 8 || collision.gameObject.layer == 10 ||
		    collision.gameObject.layer == 13) {
			grounded = false;
			jump = false;
		}
	}

	public virtual void OnTriggerStay2D(Collider2D col) {
		if (col.gameObject.layer == 14) {
			gameObject.rigidbody2D.isKinematic = true;
			climbed = true;
		}
	}

	public virtual void OnTriggerExit2D(Collider2D col) {
		if (col.gameObject.layer == 14) {
			gameObject.rigidbody2D.isKinematic = false;
			climbed = false;
		}
	}

	public virtual void FixedUpdate() {
		x = 0;
		y = 0;
		if (FingerTouch.direction.x != 0) {
			// Distance per physics step: direction.x of 1 with runSpeed 2.2 gives 0.044 units.
			x = (FingerTouch.direction.x * 0.02f) * PlayerControl.runSpeed;
			transform.Translate(x, 0, 0);
		}
		if (!hasWing) {
			transform.rigidbody2D.gravityScale = 1;
			// Vertical input moves the walking player only while inside a layer 14 trigger.
			if (climbed && FingerTouch.direction.y != 0) {
				y = (FingerTouch.direction.y * 0.02f) * PlayerControl.runSpeed;
				transform.Translate(0, y, 0);
			}
			// Status 0 when grounded and still, 1 when grounded and moving, 2 airborne while
			// climbing, 3 otherwise airborne; 4 while flying.
			if (grounded)
			{
				if (x == 0)
					PlayerStatus.status = 0;
				else
					PlayerStatus.status = 1;
			}
			else
			{
				if (climbed)
					PlayerStatus.status = 2;
				else
					PlayerStatus.status = 3;
			}
		} else {
			PlayerStatus.status = 4;
			transform.rigidbody2D.gravityScale = 0;
			if (FingerTouch.direction.y != 0)
			{
				y = (FingerTouch.direction.y * 0.02f) * PlayerControl.runSpeed;
				transform.Translate(0, y, 0);
			}
		}
		// x stays 0 without horizontal input, so Forward then keeps the current facing.
		this.Forward(x);
		this.CameraMove();
	}

	public virtual void Forward(float locationX) {
		Vector3 vector = transform.localScale;
		if (locationX < 0)
			vector.x = -1;
		else if (locationX > 0)
			vector.x = 1;
		transform.localScale = vector;
	}

	/// <summary>
	/// WorldToViewportPoint gives 0 to 1 inside the view; past an edge the camera jumps 8 units
	/// horizontally or 4.8 vertically and sends PreLoad to the camera.
	/// </summary>
	public virtual void CameraMove() {
		Vector3 cameraPosition = Camera.mainCamera.transform.position;
		Vector3 playerPosition = Camera.mainCamera.WorldToViewportPoint(transform.position);
		if (playerPosition.x <= 0) {
			cameraPosition.x = cameraPosition.x - 8;
			Camera.mainCamera.SendMessage("PreLoad");
		}
		if (playerPosition.x >= 1) {
			cameraPosition.x = cameraPosition.x + 8;
			Camera.mainCamera.SendMessage("PreLoad");
		}
		if (playerPosition.y <= 0) {
			cameraPosition.y = cameraPosition.y - 4.8f;
			Camera.mainCamera.SendMessage("PreLoad");
		}
		if (playerPosition.y >= 1) {
			cameraPosition.y = cameraPosition.y + 4.8f;
			Camera.mainCamera.SendMessage("PreLoad");
		}
		Camera.mainCamera.transform.position = cameraPosition;
	}

	public virtual void Fire() {
		// The shell type comes from Data.shells at the player's shellNum, and its prefab is loaded
		// from Resources under shell/.
		var shellPath = (Data.shells[PlayerStatus.player.shellNum] as GoodsBean).path;
		var shell = (GameObject) GameObject.Instantiate(Resources.Load("shell/" + shellPath));
		// Spawns 0.3 units ahead in the facing direction at z -0.3, pushed along localScale.x,
		// which Forward keeps at -1 or 1.
		shell.transform.position = new Vector3(transform.position.x + transform.localScale.x * 0.3f,
			transform.position.y, -0.3f);
		shell.rigidbody2D.AddForce(transform.localScale.x * Vector2.right * PlayerControl.shootSpeed);
	}

	public virtual void Jump() {
		// jump is set only by ground contact and cleared here, allowing one impulse per landing.
		if (!hasWing && jump) {
			rigidbody2D.AddForce(Vector2.up * PlayerControl.jumpSpeed);
			this.jump = false;
		}
	}
}
