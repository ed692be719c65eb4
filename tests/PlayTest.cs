/*
 * Tests the player in the game scene. Each test starts through the base Play, which leaves the
 * Player-tagged object in a field. Tests mix Host contacts, keys, frame steps and direct edits of
 * static state, then check positions, forces, statuses, PlayerPrefs and dialog flags.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 to 12, 14, 16 and 17: the player in the game scene.</summary>
public class PlayTest : World
{
	GameObject player;

	public PlayTest()
	{
		player = Play();
	}

	/// <summary>
	/// Replaces the whole touch array with one touch and runs a frame, so each call is one input
	/// step. Calls should follow a real finger: Began, then Moved or Ended.
	/// </summary>
	static void TouchScreen(float x, float y, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
		Host.Frame();
	}

	[Fact]
	public void PlayerRunsClimbsAndFliesByTheDirection()
	{
		// The player must be grounded to run. Five frames of left arrow reach x -3.176, checked to
		// 3 decimals, flip the scale to -1 and set animation status 1. Two frames after release,
		// the status is back to 0.
		Host.Touch(Find("ground"), player);
		Host.Key(KeyCode.LeftArrow, true);
		Host.Frames(5);
		Assert.Equal(-3.176f, player.transform.position.x, 3);
		Assert.Equal(-1, player.transform.localScale.x);
		Assert.Equal(1, Find("player").GetComponent<Animator>().GetInteger("status"));
		Host.Key(KeyCode.LeftArrow, false);
		Host.Frames(2);
		Assert.Equal(0, PlayerStatus.status);

		// A horizontal 50-pixel swipe gives the direction right and shows the finger marker.
		// Ending the touch hides the marker.
		TouchScreen(100, 200, TouchPhase.Began);
		TouchScreen(150, 200, TouchPhase.Moved);
		Assert.Equal(Vector2.right, FingerTouch.direction);
		Assert.True(Find("finger").active);
		TouchScreen(150, 200, TouchPhase.Ended);
		Assert.False(Find("finger").active);

		// The player leaves the ground and enters a trigger ladder on layer 14 before pressing up.
		// This makes the body kinematic with status 2 and lifts it above y -0.3.
		Host.Leave(Find("ground"), player);
		Host.Touch(Zone("ladder", 14, true), player);
		Host.Key(KeyCode.UpArrow, true);
		Host.Frames(3);
		Assert.True(player.rigidbody2D.isKinematic);
		Assert.Equal(2, PlayerStatus.status);
		Assert.True(player.transform.position.y > -0.3f);

		// Tool 0, the same tool the pickup gives with the wing, switches to status 4 with zero
		// gravity.
		Find("Tools").SendMessage("GetTool", 0);
		Host.Frames(2);
		Assert.Equal(4, PlayerStatus.status);
		Assert.Equal(0, player.rigidbody2D.gravityScale);
	}

	[Fact]
	public void JumpNeedsGroundAndFireShootsTheCurrentShell()
	{
		// Space pressed in the air adds no force. After two grounded frames, a tap at (700, 80)
		// jumps with force (0, 270) and leaves the swipe direction at zero.
		Host.Key(KeyCode.Space, true);
		Host.Frame();
		Assert.Equal(Vector2.zero, player.rigidbody2D.force);
		Host.Key(KeyCode.Space, false);
		Host.Touch(Find("ground"), player);
		Host.Frames(2);
		TouchScreen(700, 80, TouchPhase.Began);
		Assert.Equal(new Vector2(0, 270), player.rigidbody2D.force);
		Assert.Equal(Vector2.zero, FingerTouch.direction);

		// shellNum 1 makes fire shoot "fire". The shell appears at (-2.7, -0.3, -0.3) with force
		// (2, 0).
		PlayerStatus.player.shellNum = 1;
		Host.Key(KeyCode.LeftControl, true);
		Host.Frame();
		GameObject shell = Find("fire(Clone)");
		Assert.Equal(new Vector3(-2.7f, -0.3f, -0.3f), shell.transform.position);
		Assert.Equal(new Vector2(2, 0), shell.rigidbody2D.force);
	}

	[Fact]
	public void LeavingTheScreenMovesTheCameraAndPreloadsCells()
	{
		// Thirty frames of running left move the camera to x -8. Six more frames activate the
		// cells around it and leave cells 1_0 and 0_1 inactive.
		Host.Key(KeyCode.LeftArrow, true);
		Host.Frames(30);
		Assert.Equal(-8, Camera.mainCamera.transform.position.x);
		Host.Frames(6);
		Assert.True(Find("cell_-2_0").active && Find("cell_-1_1").active && Find("cell_0_0").active);
		Assert.False(Find("cell_1_0").active || Find("cell_0_1").active);
	}

	[Fact]
	public void ContactsCostHealthUntilTheDeathDialog()
	{
		// Starting from 4 health, the monster, trip and sparks contacts over 30 frames leave 1.
		// The label shows "1" and no dialog is open yet. The ClickDie button then drops health to
		// 0 and opens the death dialog with childNum 2.
		PlayerStatus.health = 4;
		GameObject trip = Make("trip", 0, typeof(BoxCollider2D), typeof(Trip));
		GameObject sparks = Make("sparks", 0, typeof(BoxCollider2D), typeof(ParticleSystem), typeof(ParticleCollide));
		GameObject button = Make("button", 0, typeof(BoxCollider2D), typeof(ClickDie));
		Host.Touch(Find("monster"), player);
		Host.Touch(trip, player);
		Host.Touch(sparks, player);
		Host.Frames(30);
		Assert.Equal(1, PlayerStatus.health);
		Assert.Equal("1", Find("health").GetComponent<GUIText>().text);
		Assert.NotNull(Find("BloodSplatter(Clone)"));
		Assert.False(Dialog.dialogShow);

		Host.Click(button);
		Assert.Equal(0, PlayerStatus.health);
		Assert.True(Dialog.dialogShow);
		Assert.Equal(2, Dialog.childNum);
	}

	[Fact]
	public void ToolsArePickedUpShownAndChecked()
	{
		Host.Touch(Find("pickup"), player);
		Host.Frames(2);
		Assert.Equal(0, PlayerStatus.player.tool);
		Assert.True(Find("wing").active && PlayerControl.hasWing);
		Assert.False(Find("pickup").active);

		// A DeleteTools trigger resets the tool to -1 and removes the wing.
		Host.Touch(Zone("delete", 0, true, typeof(DeleteTools)), player);
		Host.Frame();
		Assert.Equal(-1, PlayerStatus.player.tool);
		Assert.False(Find("wing").active || PlayerControl.hasWing);

		GameObject bolt = Make("bolt", 0);
		bolt.active = false;
		GameObject check = Zone("check", 0, true, typeof(ThumderCheck));
		check.GetComponent<ThumderCheck>().obj = bolt.transform;
		Host.Touch(check, player);
		Host.Frame();
		Assert.False(bolt.active);
		// The player leaves first, so the second touch with tool 3 is a fresh entry. With tool -1
		// the bolt stayed off.
		Host.Leave(check, player);
		Host.Frame();
		PlayerStatus.player.tool = 3;
		Host.Touch(check, player);
		Host.Frame();
		Assert.True(bolt.active);

		GameObject rain = Zone("rain", 0, true, typeof(Rain));
		rain.GetComponent<Rain>().obj = Make("drop", 0).transform;
		// With tool 1, the rain zone spawns a drop and ignores collisions between layers 10 and 9.
		PlayerStatus.player.tool = 1;
		Host.Touch(rain, player);
		Host.Frames(3);
		Assert.NotNull(Find("drop(Clone)"));
		Assert.True(Physics2D.GetIgnoreLayerCollision(10, 9));
	}

	[Fact]
	public void QuickBarPicksOwnedGoodsAndWearsArmour()
	{
		Host.Click(Find("menu"));
		Assert.True(Find("quickBar").active);
		Host.Click(Find("fire"));
		// Clicking a shell the player does not own opens a dialog with childNum 3.
		Assert.Equal(3, Dialog.childNum);
		Dialog.dialogShow = false;

		// Owning 1 fire and 2 shields sets shellNum and armorNum to 1. Only the second shell
		// marker is shown, health becomes 99, and the labels show the shield count 2 and the
		// recover count 3.
		PlayerPrefs.SetInt("fire", 1);
		PlayerPrefs.SetInt("shield", 2);
		Host.Click(Find("fire"));
		Host.Click(Find("shield"));
		Assert.Equal(new[] { 1, 1 }, new[] { PlayerStatus.player.shellNum, PlayerStatus.player.armorNum });
		Assert.Equal(new[] { false, true, false }, Find("shells").GetComponent<QuickSelect>().selected.Select(t => t.active));
		Assert.Equal(99, PlayerStatus.health);
		Assert.Equal("数量:2", Find("shield").transform.FindChild("label").GetChild(0).guiText.text);
		Assert.Equal("× 3", Find("recover").GetComponent<GUIText>().text);

		// Closing the menu consumes one shield, 2 to 1. After 500 frames the armour is gone and
		// health is back to 1.
		Host.Click(Find("menu"));
		Assert.Equal(1, PlayerPrefs.GetInt("shield"));
		Host.Frames(500);
		Assert.Equal(1, PlayerStatus.health);
		Assert.Null(Find("shield(Clone)"));
	}
}
