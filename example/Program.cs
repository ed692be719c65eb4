/*
 * Registers the scenes, loads the menu, then turns each line of standard input into calls on Host
 * until input runs out or Application.Quit raises Host.quit. Main only splits lines and dispatches
 * them. Run maps each command word to Host input, contact or frame calls, using Find to look up
 * object names and Status or Describe to build the text that show prints. Errors from parsing or
 * from Find rise to Main, which answers them with the usage line.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the host: loads the menu, then reads commands from standard input, one a line, and turns
/// them into input, contacts and frames. Every command runs at least one frame, but one that prints the usage line.
/// </summary>
public static class Program
{
	const string Usage = "usage: frames N | click NAME | tap NAME | key K | release K | press K | touch PHASE X Y [PHASE X Y] | contact A [B] | leave A [B] | show [NAME]";

	public static void Main()
	{
		Scenes.Register();
		Host.Load("menu");
		Console.WriteLine("scene menu; " + Usage);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			// Text from the first '#' on is dropped and runs of spaces collapse, so "click  new #
			// go" gives the words click and new; a blank or comment-only line is skipped and runs
			// no frame.
			string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			// Bad numbers or enum names, missing arguments (a null that reaches Parse or Find) and
			// unknown object names all end in the usage line; any other exception is not caught
			// and ends the program.
			try
			{
				if (!Run(words)) Console.WriteLine(Usage);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is NullReferenceException)
			{
				Console.WriteLine(Usage);
			}
		}
		Console.WriteLine("quit");
	}

	static bool Run(string[] words)
	{
		string arg = words.Length > 1 ? words[1] : null;
		switch (words[0])
		{
			case "frames":
				// Counts below 1 are raised to 1, so "frames 0" still runs one frame.
				Host.Frames(Math.Max(1, int.Parse(arg)));
				return true;
			case "click":
				Host.Click(Find(arg));
				return true;
			case "tap":
				Host.Tap(Find(arg).GetComponent(typeof(GUIElement)) as GUIElement);
				return true;
			case "key":
			case "release":
			case "press":
				// key and press push the key down, and release lets it up; press also releases it
				// one frame later, so GetKeyDown and GetKeyUp fall in separate frames.
				var key = (KeyCode) Enum.Parse(typeof(KeyCode), arg);
				Host.Key(key, words[0] != "release");
				Host.Frame();
				if (words[0] == "press")
				{
					Host.Key(key, false);
					Host.Frame();
				}
				return true;
			case "touch":
				// Each touch takes three words, phase x y: 4 words give words.Length / 3 = 1
				// touch, and 7 words give 2.
				if (words.Length != 4 && words.Length != 7) return false;
				Input.touches = Enumerable.Range(0, words.Length / 3).Select(i => new Touch
				{
					phase = (TouchPhase) Enum.Parse(typeof(TouchPhase), words[1 + 3 * i]),
					position = new Vector2(float.Parse(words[2 + 3 * i]), float.Parse(words[3 + 3 * i]))
				}).ToArray();
				Host.Frame();
				return true;
			case "contact":
			case "leave":
				// Without a second name, the other party is the Player-tagged object.
				GameObject a = Find(arg), b = words.Length > 2 ? Find(words[2]) : GameObject.FindWithTag("Player");
				if (words[0] == "contact") Host.Touch(a, b);
				else Host.Leave(a, b);
				Host.Frame();
				return true;
			case "show":
				Host.Frame();
				Console.WriteLine(arg == null ? Status() : Describe(Find(arg)));
				return true;
		}
		return false;
	}

	static GameObject Find(string name)
	{
		GameObject found = name == null ? null : Host.Find(name);
		if (found == null) throw new ArgumentException(name);
		return found;
	}

	static string Status()
	{
		GameObject player = GameObject.FindWithTag("Player");
		return "scene " + Application.loadedLevelName
			+ (player == null ? "" : " | player " + player.transform.position + " health " + PlayerStatus.health
				+ " tool " + PlayerStatus.player.tool + " shell " + PlayerStatus.player.shellNum + " armour " + PlayerStatus.player.armorNum)
			+ " | coins " + Money.GetMoney() + " recover " + PlayerPrefs.GetInt("recover")
			+ " | dialog " + (Dialog.dialogShow ? Dialog.childNum.ToString() : "none") + " | timeScale " + Time.timeScale;
	}

	static string Describe(GameObject go)
	{
		var text = go.GetComponent<GUIText>();
		var sprite = go.GetComponent<SpriteRenderer>();
		var body = go.GetComponent<Rigidbody2D>();
		return go.name + ": active " + go.active + " position " + go.transform.position + " scale " + go.transform.localScale
			+ (sprite == null ? "" : " alpha " + sprite.color.a)
			+ (body == null ? "" : " force " + body.force)
			+ (text == null ? "" : " text \"" + text.text.Replace("\n", "\\n") + "\"");
	}
}
