/*
 * Exercises single level pieces in a bare scene. The constructor makes a camera, a game root, a
 * player on layer 9 with a collider and a body, and a ball and a rock tagged as prefabs to copy.
 * Each test attaches scripts with Make or Zone, sets their public fields, brings the player into
 * or out of contact with Host.Touch and Host.Leave, then steps frames. It checks positions,
 * forces, animator states, active flags and destroyed objects. FindGameObjectsWithTag lists
 * objects in creation order in the stub, so index 0 is the prefab itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 22 to 25: level pieces, each placed as a level holds it, the player touching them.</summary>
public class LevelTest : World
{
	readonly GameObject player, game, ball, rock;

	public LevelTest()
	{
		Make("Main Camera", 0, typeof(Camera)).tag = "MainCamera";
		game = Make("game", 0);
		player = Make("player", 9, typeof(BoxCollider2D), typeof(Rigidbody2D));
		ball = Make("ball", 0, typeof(Rigidbody2D));
		ball.tag = "Ball";
		rock = Make("rock", 0);
		rock.tag = "Rock";
	}

	/// <summary>
	/// Names the zone after the script type; trigger is false for the Collide pieces, which react
	/// to collisions.
	/// </summary>
	static GameObject Zone<T>(bool trigger = true, int layer = 0) where T : Component
	{
		return Zone(typeof(T).Name, layer, trigger, typeof(T));
	}

	static T Of<T>(GameObject go) where T : Component { return go.GetComponent<T>(); }

	/// <summary>
	/// Touches the zone with the player and runs the frames the piece needs to react; Exit ends the
	/// contact and runs one frame.
	/// </summary>
	void Enter(GameObject zone, int frames = 1)
	{
		Host.Touch(zone, player);
		Host.Frames(frames);
	}

	void Exit(GameObject zone)
	{
		Host.Leave(zone, player);
		Host.Frame();
	}

	static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

	/// <summary>
	/// Index 1 is the first copy made from the prefab at index 0.
	/// </summary>
	static Vector2 Force(string tag) { return GameObject.FindGameObjectsWithTag(tag)[1].rigidbody2D.force; }

	[Fact]
	public void ZonesSwitchObjectsOnAndOff()
	{
		GameObject a = Make("a", 0), bg = Make("bg", 0), tip = Make("tip", 0);
		// a starts inactive so that the zones' effect on it can be seen.
		a.active = false;
		GameObject on = Zone<TriggerActive>(), off = Zone<TriggerExitDontActive>(), black = Zone<TriggerTurnBlack>();
		// The null slot checks that an empty entry in objs is passed over without stopping the
		// rest.
		Of<TriggerActive>(on).objs = new[] { null, a.transform };
		Of<TriggerExitDontActive>(off).objs = new[] { a.transform };
		Of<TriggerTurnBlack>(black).bg = bg.transform;
		Enter(on);
		Enter(black);
		Assert.True(a.active && !bg.active);
		// TriggerExitDontActive switches a off only on exit, and leaving TriggerTurnBlack shows bg
		// again, so both changes appear after the two exits.
		Enter(off);
		Exit(off);
		Exit(black);
		Assert.True(!a.active && bg.active);
		GameObject collide = Zone<CollideActive>(false);
		Of<CollideActive>(collide).objs = new[] { a.transform };
		Enter(collide);
		Assert.True(a.active);

		// The script is added by name while the player is inside and taken off again on exit.
		GameObject add = Zone<TriggerAddScript>();
		Of<TriggerAddScript>(add).componentName = "TurnRound";
		Of<TriggerAddScript>(add).objs = new[] { a.transform };
		Enter(add);
		Assert.NotNull(a.GetComponent<TurnRound>());
		Exit(add);
		Assert.Null(a.GetComponent<TurnRound>());

		GameObject fade = Make("fade", 0, typeof(SpriteRenderer), typeof(Disappear)), disappear = Zone<TriggerDisappear>();
		// Three frames in the zone lower the fade object's alpha, and leaving restores it to 1.
		Enter(disappear, 3);
		Assert.True(Of<SpriteRenderer>(fade).color.a < 1);
		Exit(disappear);
		Assert.Equal(1, Of<SpriteRenderer>(fade).color.a);

		// With status 1, tips[1] is shown and tips[0] hidden, and the animator takes status 1.
		GameObject help = Make("help", 0, typeof(Animator), typeof(HelpChangeStatus));
		Of<HelpChangeStatus>(help).obj = help.transform;
		Of<HelpChangeStatus>(help).tips = new[] { a.transform, tip.transform };
		Of<HelpChangeStatus>(help).status = 1;
		Host.Frame();
		Assert.True(!a.active && tip.active);
		Assert.Equal(1, Of<Animator>(help).GetInteger("status"));

		GameObject drop = Make("drop", 0, typeof(DropTools));
		Of<DropTools>(drop).tools = new[] { a.transform };
		// Destroying DropTools switches on the tools it lists.
		Object.Destroy(drop);
		Host.Frame();
		Assert.True(a.active);
	}

	[Fact]
	public void ZonesSetAnimatorStatusAndLayers()
	{
		GameObject own = Zone<TriggerChangeStatus>(), other = Zone<TriggerChangeOthersStatus>(), anim = Make("anim", 0, typeof(Animator));
		own.AddComponent<Animator>();
		Of<TriggerChangeOthersStatus>(other).obj = anim.transform;
		// byLayer keeps its default target fields and still reacts to the player, while byTag
		// looks for the tag Hero and sets status 2. Each expected status below belongs to the
		// object at the same place in the list.
		GameObject byLayer = Zone<CollideChangeStatus>(false), byTag = Zone<CollideChangeStatus>(false), parent = Zone<CollideChangeStatusInChildren>(false);
		byLayer.AddComponent<Animator>();
		byTag.AddComponent<Animator>();
		Of<CollideChangeStatus>(byTag).targetStyle = TargetStyle.TAG;
		Of<CollideChangeStatus>(byTag).target = "Hero";
		Of<CollideChangeStatus>(byTag).status = 2;
		player.tag = "Hero";
		// CollideChangeStatusInChildren sets the status on this child's animator, not on its own
		// object.
		Make("child", 0, typeof(Animator)).transform.parent = parent.transform;
		foreach (GameObject zone in new[] { own, other, byLayer, byTag, parent }) Host.Touch(zone, player);
		Host.Frame();
		Assert.Equal(new[] { 1, 1, 1, 2, 1 }, new[] { own, anim, byLayer, byTag, parent.transform.GetChild(0).gameObject }.Select(o => Of<Animator>(o).GetInteger("status")));

		// On contact the player's layer goes from 9, set in the constructor, to 12.
		GameObject layer = Zone<CollideChangeLayer>(false);
		Of<CollideChangeLayer>(layer).orgLayer = 9;
		Of<CollideChangeLayer>(layer).targetLayer = 12;
		Enter(layer);
		Assert.Equal(12, player.layer);
	}

	[Fact]
	public void PiecesDestroyThemselvesOrOthers()
	{
		GameObject byTrigger = Zone<TriggerDestroy>(), byCollision = Zone<CollideDestroy>(false), others = Zone<CollideOthersDestroy>(false);
		GameObject victim = Make("victim", 0), target = Make("target", 0);
		Of<CollideOthersDestroy>(others).obj = victim.transform;
		// A delay of 0.1 outlasts the single frame of Enter but not the five frames after the
		// click, while the timed piece's 1 lasts until the 50 frames that follow.
		Of<TriggerDestroy>(byTrigger).destoryTime = 0.1f;
		GameObject clicked = Make("clicked", 0, typeof(BoxCollider2D), typeof(ClickDestroy));
		Of<ClickDestroy>(clicked).obj = target.transform;
		GameObject timed = Make("timed", 0, typeof(Destroy)), follower = Make("follower", 0, typeof(DestroyByOthers)), away = Make("away", 0, typeof(OutOfCameraDestroy));
		Of<Destroy>(timed).destroyTime = 1;
		Of<DestroyByOthers>(follower).obj = timed.transform;
		// x = 5 lies outside the view, so OutOfCameraDestroy removes it within the first frames.
		away.transform.position = new Vector3(5, 0, 0);
		Enter(byCollision);
		Enter(others);
		Enter(byTrigger);
		// After the three entries, the collide pieces have removed themselves and the victim, and
		// the trigger piece is still waiting out its delay.
		Assert.True(byTrigger != null && byCollision == null && victim == null && away == null);
		Host.Click(clicked);
		Host.Frames(5);
		Assert.True(byTrigger == null && target == null && timed != null);
		Host.Frames(50);
		// The follower goes together with the timed piece it watches.
		Assert.True(timed == null && follower == null);
	}

	[Fact]
	public void TriggersSpawnAndShoot()
	{
		GameObject create = Zone<TriggerCreate>();
		Of<TriggerCreate>(create).obj = rock.transform;
		Of<TriggerCreate>(create).position = new Vector2(1, 2);
		Of<TriggerCreate>(create).rotation = new Vector3(0, 0, 90);
		// The second entry, after an exit, makes no second copy, so the rock count is 2: the
		// prefab and one copy.
		Enter(create);
		Exit(create);
		Enter(create);
		Assert.Equal(2, Count("Rock"));
		Transform made = GameObject.FindGameObjectsWithTag("Rock")[1].transform;
		Assert.Equal(new Vector3(1, 2, 0), made.position);
		// The copy takes the given position and z rotation and is parented to the game root.
		Assert.Equal(90, made.eulerAngles.z);
		Assert.Same(game.transform, made.parent);
		// Creating also stops layers 8 and 10 from colliding.
		Assert.True(Physics2D.GetIgnoreLayerCollision(8, 10));

		GameObject shoot = Zone<TriggerShoot>();
		Of<TriggerShoot>(shoot).obj = ball.transform;
		Of<TriggerShoot>(shoot).createSpeed = 20;
		Of<TriggerShoot>(shoot).direction = 1;
		Of<TriggerShoot>(shoot).destroyFlag = true;
		Enter(shoot, 4);
		// The copied ball gets a force of 100 along x, and destroyFlag removes the zone once it
		// has shot.
		Assert.Equal(new Vector2(100, 0), Force("Ball"));
		Assert.True(shoot == null);

		GameObject atPoint = Zone<TriggerShootAtEnterPoint>();
		Of<TriggerShootAtEnterPoint>(atPoint).obj = rock.transform;
		rock.AddComponent<Rigidbody2D>();
		Of<TriggerShootAtEnterPoint>(atPoint).positionY = 3;
		Of<TriggerShootAtEnterPoint>(atPoint).shootSpeed = 50;
		// The copy starts at y = positionY and is pushed straight down at shootSpeed.
		Enter(atPoint);
		GameObject shot = GameObject.FindGameObjectsWithTag("Rock")[2];
		Assert.Equal(new Vector3(0.3f, 3, 0), shot.transform.position);
		Assert.Equal(new Vector2(0, -50), shot.rigidbody2D.force);

		// This trigger is set off by the layer-21 mark, not by the player. The three balls are the
		// prefab, the copy TriggerShoot made and one new copy.
		GameObject boss = Zone<BossTriggerCreate>(), mark = Make("mark", 21, typeof(BoxCollider2D));
		Of<BossTriggerCreate>(boss).monsterShell = ball.transform;
		Host.Touch(boss, mark);
		Host.Frames(3);
		Assert.Equal(3, Count("Ball"));

		GameObject change = Zone<TriggerChange>(), falling = Make("falling", 0);
		Of<TriggerChange>(change).obj = falling.transform;
		Of<TriggerChange>(change).changeTime = 0.05f;
		Of<TriggerChange>(change).destroyFlag = true;
		// After changeTime the falling object gets a fixed angle and a Trip script, and
		// destroyFlag removes the zone.
		Enter(change, 4);
		Assert.True(falling.rigidbody2D.fixedAngle);
		Assert.NotNull(falling.GetComponent<Trip>());
		Assert.True(change == null);
	}

	[Fact]
	public void TimersSpawnAndShoot()
	{
		// The scripts read PlayerStatus.player.position, so it is set to match the player's
		// transform.
		player.transform.position = new Vector3(0, 0.5f, 0);
		PlayerStatus.player.position = player.transform.position;
		GameObject tripShoot = Make("tripShoot", 0, typeof(TripShoot));
		Of<TripShoot>(tripShoot).obj = ball.transform;
		Host.Frame();
		// TripShoot pushes its ball copy up and to the left, with 70 on each axis.
		Assert.Equal(new Vector2(-70, 70), Force("Ball"));

		GameObject fish = Zone<FishTrigger>();
		Of<FishTrigger>(fish).fish = rock.transform;
		Of<FishTrigger>(fish).player = player.transform;
		Of<FishTrigger>(fish).time = 0.1f;
		Enter(fish, 8);
		// The fish copy appears 1.5 to the right of the player, at the player's height of 0.5.
		Assert.Equal(new Vector3(1.5f, 0.5f, 0), GameObject.FindGameObjectsWithTag("Rock")[1].transform.position);

		GameObject stage1 = Make("stage1", 0), stage2 = Make("stage2", 0), grow = Zone<Grow>(), monster = Make("monster", 11, typeof(BoxCollider2D));
		Of<Grow>(grow).obj = new[] { stage1.transform, stage2.transform };
		Of<Grow>(grow).growTime = 0.11f;
		// A monster touching Grow makes the stage1 copy within two frames, and stage2 replaces it
		// four frames later. A second touch leaves stage2 in place and does not start over.
		Host.Touch(grow, monster);
		Host.Frames(2);
		Assert.NotNull(Find("stage1(Clone)"));
		Host.Frames(4);
		Assert.True(Find("stage1(Clone)") == null && Find("stage2(Clone)") != null);
		Host.Leave(grow, monster);
		Host.Frame();
		Host.Touch(grow, monster);
		Host.Frames(2);
		Assert.True(Find("stage1(Clone)") == null && Find("stage2(Clone)") != null);

		GameObject creator = Make("creator", 0, typeof(ShellCreateInterval)), shooter = Make("shooter", 0, typeof(ShellShootInterval)), shower = Make("shower", 0, typeof(ShellShowInterval));
		Of<ShellCreateInterval>(creator).shell = Make("egg", 0).transform;
		Of<ShellShootInterval>(shooter).shell = ball.transform;
		Of<ShellShootInterval>(shooter).force = new Vector2(3, 4);
		Of<ShellShowInterval>(shower).shell = Make("flash", 0).transform;
		Find("flash").active = false;
		// All three timers run every 0.1, and the shower keeps the flash visible for 0.1 before
		// hiding it again.
		Of<ShellCreateInterval>(creator).interval = Of<ShellShootInterval>(shooter).interval = 0.1f;
		Of<ShellShowInterval>(shower).interval = Of<ShellShowInterval>(shower).showTime = 0.1f;
		Host.Frames(6);
		Assert.Same(creator.transform, Find("egg(Clone)").transform.parent);
		// Index 2 is the first ball copy after the TripShoot one, so it carries the shooter's
		// force unchanged.
		Assert.Equal(new Vector2(3, 4), GameObject.FindGameObjectsWithTag("Ball")[2].rigidbody2D.force);
		Assert.True(Find("flash").active);
		Host.Frames(5);
		Assert.False(Find("flash").active);

		GameObject drop = Make("drop", 0, typeof(Drop));
		drop.transform.position = new Vector3(7, 0, 0);
		Of<Drop>(drop).obj = rock.transform;
		// After 130 frames one of the rock copies stands at the dropper's x of 7.
		Host.Frames(130);
		Assert.Contains(GameObject.FindGameObjectsWithTag("Rock"), r => r.transform.position.x == 7);

		Host.Build(() =>
		{
			GameObject create = Make("create", 0, typeof(CreateShell));
			Of<CreateShell>(create).mosterShell = Make("spark", 0).transform;
			Of<CreateShell>(create).position = new Vector2(4, 0);
			Of<CreateShell>(create).style = CreateStyle.HOREZATION;
		});
		// HOREZATION style puts the spark at the given x of 4, with y 0.5, which matches the
		// player's height set at the start.
		Assert.Equal(new Vector3(4, 0.5f, 0), Find("spark(Clone)").transform.position);
	}

	[Fact]
	public void ShellsPushThemselves()
	{
		// The player at (3, 4) is 5 from the origin, so homing's direction is (0.6, 0.8), and at
		// speed 10 its force is (6, 8).
		player.transform.position = new Vector3(3, 4, 0);
		PlayerStatus.player.position = player.transform.position;
		GameObject left = Make("left", 0, typeof(Rigidbody2D), typeof(ShellShoot)), homing = Make("homing", 0, typeof(Rigidbody2D), typeof(ShellMoveToPlayer));
		homing.transform.parent = game.transform;
		Of<ShellShoot>(left).interval = Of<ShellMoveToPlayer>(homing).interval = 0.1f;
		Of<ShellShoot>(left).speed = 5;
		Of<ShellMoveToPlayer>(homing).speed = 10;
		// The sun shell is pushed only after touching the ground on layer 8, here with a force of
		// 10 along x.
		GameObject sun = Zone<SunShellShootToPlayer>(false), ground = Make("ground", 8, typeof(BoxCollider2D));
		sun.AddComponent<Rigidbody2D>();
		Host.Touch(sun, ground);
		GameObject random = Make("random", 0, typeof(Rigidbody2D), typeof(ShootRandom));
		Of<ShootRandom>(random).strength = 100;
		GameObject trip = Make("trip", 0, typeof(Trip)), grower = Make("grower", 0, typeof(TripMove));
		Of<Trip>(trip).destoryTime = 0.1f;
		Host.Frames(7);
		Assert.Equal(new Vector2(-5, 0), left.rigidbody2D.force);
		Assert.Equal(6, homing.rigidbody2D.force.x, 3);
		Assert.Equal(8, homing.rigidbody2D.force.y, 3);
		// Homing is taken out of the game root once it moves.
		Assert.Null(homing.transform.parent);
		Assert.Equal(new Vector2(10, 0), sun.rigidbody2D.force);
		// Strength 100 gives a random direction of length about 10.
		Assert.InRange(random.rigidbody2D.force.magnitude, 9.89f, 10.11f);
		// Trip's 0.1 delay has passed within seven frames.
		Assert.True(trip == null);
		Assert.InRange(grower.transform.localScale.y, 0.8f, 1);

		// Direction codes 0 to 3 are left, right, up and down. Code 8 is the unnormalized (-1, 1),
		// 9 gives zero, and 5 has an x between 0.29 and 0.51.
		Assert.Equal(new[] { -Vector2.right, Vector2.right, Vector2.up, -Vector2.up, new Vector2(-1, 1), Vector2.zero },
			new[] { 0, 1, 2, 3, 8, 9 }.Select(VectorUtil.getDirectionVector));
		Assert.InRange(VectorUtil.getDirectionVector(5).x, 0.29f, 0.51f);
	}

	[Fact]
	public void MoversFollowTheirPaths()
	{
		GameObject move = Make("move", 0, typeof(BoxCollider2D), typeof(Move), typeof(CollideMove));
		Of<Move>(move).endPosition = new Vector2(1, 0);
		Of<CollideMove>(move).endPosition = new Vector2(0, 2);
		Of<CollideMove>(move).speed = 0.5f;
		GameObject to = Zone<MoveToObject>(), follow = Make("follow", 0, typeof(FollowPlayer)), look = Make("look", 0, typeof(LookAtPlayer));
		to.AddComponent<Animator>();
		to.transform.position = new Vector3(2, 0, 0);
		Of<MoveToObject>(to).speed = 10;
		follow.transform.position = look.transform.position = new Vector3(-1, 0, 0);
		Of<FollowPlayer>(follow).speed = 0.1f;
		Host.Frame();
		// In one frame, move goes 0.8 of the way to (1, 0), and the follower moves 0.1 from -1
		// towards the player at the origin. The looker flips its x scale to face the player.
		Assert.Equal(0.8f, move.transform.position.x, 3);
		Assert.Equal(-0.9f, follow.transform.position.x, 3);
		Assert.Equal(-1, look.transform.localScale.x);
		Host.Frames(5);
		// Five frames later MoveToObject has carried its own zone from x 2 to -1.
		Assert.Equal(-1, to.transform.position.x, 3);
		Enter(to, 2);
		Assert.Equal(1, Of<Animator>(to).GetInteger("status"));
		// Colliding with CollideMove hands its speed and end position to the Move on the same
		// object.
		Enter(move);
		Assert.Equal(0.5f, Of<Move>(move).speed);
		Assert.Equal(new Vector2(0, 2), Of<Move>(move).endPosition);
	}

	[Fact]
	public void RotatorsTurn()
	{
		GameObject rotation = Make("rotation", 0, typeof(Rotation)), change = Make("change", 0, typeof(RotationChange)), turn = Make("turn", 0, typeof(TurnRound)), fixedTurn = Make("fixed", 0, typeof(ChangeRotation));
		Of<Rotation>(rotation).eulerSpeed = 10;
		Of<Rotation>(rotation).period = 0.03f;
		Of<RotationChange>(change).changeTime = 0.03f;
		Of<ChangeRotation>(fixedTurn).time = 0.05f;
		Of<ChangeRotation>(fixedTurn).rotation = new Vector3(0, 0, 45);
		GameObject direction = Zone<ChangeDirection>();
		Of<ChangeDirection>(direction).obj = turn.transform;
		Of<ChangeDirection>(direction).speed = 50;
		Host.Frames(3);
		// Rotation turns 10 degrees once its 0.03 period passes, and ChangeRotation ends at its
		// fixed 45. Rounding to three places hides float error in the angles.
		Assert.Equal(new[] { 10f, 8f, 6f, 45f }, new[] { rotation, change, turn, fixedTurn }.Select(o => (float) System.Math.Round(o.transform.eulerAngles.z, 3)));
		Enter(direction);
		// ChangeDirection sets TurnRound's speed to its own 50 while the player is inside and
		// restores 100 on exit.
		Assert.Equal(50, Of<TurnRound>(turn).speed);
		Exit(direction);
		Assert.Equal(100, Of<TurnRound>(turn).speed);
	}

	[Fact]
	public void ZonesMoveThePlayer()
	{
		GameObject fan = Make("fan", 0, typeof(Animator), typeof(FanSwitch)), wind = Zone<TriggerMove>();
		Of<FanSwitch>(fan).checkArea = wind.transform;
		Enter(wind, 2);
		// Two frames in the wind push the player back by 0.025. Once the fan's status is 1, the
		// player is pushed the other way and ends at 0.2.
		Assert.Equal(-0.025f, player.transform.position.x, 3);
		Of<Animator>(fan).SetInteger("status", 1);
		Host.Frames(2);
		Exit(wind);
		Assert.Equal(0.2f, player.transform.position.x, 3);

		player.transform.position = Vector3.zero;
		GameObject attract = Make("attract", 0, typeof(CircleCollider2D), typeof(TriggerAttract));
		Of<CircleCollider2D>(attract).isTrigger = true;
		Of<CircleCollider2D>(attract).radius = 2;
		Of<TriggerAttract>(attract).attraction = 0.1f;
		attract.transform.position = new Vector3(1, 0, 0);
		// The attractor sits at x 1 with radius 2, so the player at the origin is inside it and is
		// pulled 0.1 towards it.
		Enter(attract, 2);
		Exit(attract);
		Assert.Equal(0.1f, player.transform.position.x, 3);

		GameObject teleport = Zone<TriggerChangePosition>(), door = Zone<Door>(), point = Make("point", 0);
		door.AddComponent<Animator>();
		point.transform.position = new Vector3(5, 5, 0);
		Of<TriggerChangePosition>(teleport).time = 0.04f;
		Of<TriggerChangePosition>(teleport).point = point.transform;
		Of<Door>(door).nextDoor = point.transform;
		// After its 0.04 delay the teleport zone moves the player to the point.
		Enter(teleport, 4);
		Exit(teleport);
		Assert.Equal(new Vector3(5, 5, 0), player.transform.position);
		player.transform.position = Vector3.zero;
		// The door keeps the player at the origin through 101 frames. Two frames later it sends
		// the player to nextDoor and sets status 1.
		Enter(door, 101);
		Assert.Equal(Vector3.zero, player.transform.position);
		Host.Frames(2);
		Assert.Equal(new Vector3(5, 5, 0), player.transform.position);
		Assert.Equal(1, Of<Animator>(door).GetInteger("status"));

		GameObject platform = Zone<CollideFollow>(false);
		Enter(platform);
		// The player rides the platform as its child, and on exit goes back under the game root
		// rather than to no parent.
		Assert.Same(platform.transform, player.transform.parent);
		Exit(platform);
		Assert.Same(game.transform, player.transform.parent);
	}

	[Fact]
	public void GuiFitsTheScreen()
	{
		Screen.width = 1600;
		Screen.height = 960;
		Camera camera = Find("Main Camera").GetComponent<Camera>();
		camera.gameObject.AddComponent<ScreenAdaptive>();
		// 1600/800 and 960/480 both give 2, and the camera aspect comes out as 800/480, the same
		// as 1600/960.
		Assert.Equal(new[] { 2f, 2f, 800f / 480 }, new[] { ScreenAdaptive.ratioWidth, ScreenAdaptive.ratioHeight, camera.aspect });
		var insets = new[] { typeof(GUIAdapter), typeof(ButtonAdaptive), typeof(TouchEvent), typeof(GUITextureTouchClose) }.Select(type =>
		{
			GameObject go = Make(type.Name, 0, typeof(GUITexture), type);
			Of<GUITexture>(go).pixelInset = new Rect(10, 20, 30, 40);
			return Of<GUITexture>(go);
		}).ToArray();
		var texts = new[] { typeof(Text), typeof(DialogButtonTouchEvent) }.Select(type =>
		{
			GameObject go = Make(type.Name, 0, typeof(GUIText), type);
			go.transform.parent = game.transform;
			Of<GUIText>(go).fontSize = 10;
			Of<GUIText>(go).pixelOffset = new Vector2(5, 6);
			return Of<GUIText>(go);
		}).ToArray();
		// Moving the game root carries the text children with it before the frame runs.
		game.transform.position = new Vector3(4, 2.4f, 0);
		GameObject placed = Make("placed", 0, typeof(GUIPosition));
		Of<GUIPosition>(placed).point = Make("point", 0).transform;
		Find("point").transform.position = new Vector3(1, 0.5f, 0);
		Host.Frame();

		// Each inset of (10, 20, 30, 40) is doubled, except that ButtonAdaptive keeps its position
		// and doubles only its size.
		Assert.Equal(new[] { new Rect(20, 40, 60, 80), new Rect(10, 20, 60, 80), new Rect(20, 40, 60, 80), new Rect(20, 40, 60, 80) }, insets.Select(t => t.pixelInset));
		// Both texts have their font size and pixel offset doubled.
		Assert.All(texts, t => Assert.Equal((20, new Vector2(10, 12)), (t.fontSize, t.pixelOffset)));
		Assert.Equal(new Vector3(1, 1, 0), texts[0].transform.position);
		Assert.Equal(new Vector3(4, 0, 0), placed.transform.position);
	}
}
