using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine, game state and PlayerPrefs file for each test, with the example's scenes registered.</summary>
public abstract class World
{
	protected World()
	{
		Host.Reset();
		PlayerPrefs.path = Path.GetTempFileName();
		PlayerStatus.health = 1;
		PlayerStatus.player = new PlayerBean();
		PlayerControl.hasWing = false;
		FingerTouch.direction = Vector2.zero;
		Dialog.dialogShow = false;
		Dialog.childNum = 0;
		Data.audioSwitch = true;
		Disappear.trigger = false;
		JavaData.hasCreate = false;
		AndroidJavaObject.calls.Clear();
		Scenes.Register();
	}

	protected static GameObject Find(string name) { return Host.Find(name); }

	/// <summary>The menu, then the game as the new or continue button starts it.</summary>
	protected static GameObject Play(string button = "new")
	{
		Host.Load("menu");
		Host.Frame();
		Host.Click(Find(button));
		Host.Frame();
		return GameObject.FindWithTag("Player");
	}

	/// <summary>An object in the scene on the layer with the components; inside Host.Build they wake after the build.</summary>
	protected static GameObject Make(string name, int layer, params Type[] components)
	{
		var go = new GameObject(name);
		go.layer = layer;
		foreach (Type type in components) go.AddComponent(type);
		return go;
	}

	/// <summary>An object with the components and a box collider, a trigger or solid.</summary>
	protected static GameObject Zone(string name, int layer, bool trigger, params Type[] components)
	{
		GameObject zone = Make(name, layer, components);
		zone.AddComponent<BoxCollider2D>().isTrigger = trigger;
		return zone;
	}
}
