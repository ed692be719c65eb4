// A stand-in for Unity's engine: the frame loop, scenes, time, input, PlayerPrefs and Resources.
// Host is the host's side: it registers scenes and prefabs, runs frames, sets input and delivers
// the contacts that a physics engine would find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		private static List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		private static List<Routine> routines = new List<Routine>();
		private static List<Contact> contacts = new List<Contact>();
		private static int building;
		private static string levelToLoad;
		private static GameObject mouseDown, mouseUp;
		public static bool quit;
		private static int frameCount;

		private class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public double wakeAt; public int frame; }
		private class Contact { public GameObject a, b; public bool entered, ended; }

		public static void Scene(string name, Action build) { scenes[name] = build; }

		/// <summary>The scene object of that name, an active one first.</summary>
		public static GameObject Find(string name)
		{
			return GameObject.Find(name) ?? objects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>Makes the object a prefab that Resources.Load returns: out of the scene, never run.</summary>
		public static void Prefab(string path, GameObject prefab)
		{
			foreach (GameObject o in objects.Where(o => o.transform.root == prefab.transform).ToList())
			{
				o.asset = true;
				objects.Remove(o);
			}
			prefabs[path] = prefab;
		}

		/// <summary>Builds objects as a scene is built: Awake and OnEnable come after the whole build.</summary>
		public static void Build(Action build)
		{
			building++;
			var before = new HashSet<GameObject>(objects);
			try { build(); }
			finally { building--; }
			foreach (GameObject o in objects.Where(o => !before.Contains(o) && o.transform.parent == null).ToList())
				Wake(o);
		}

		/// <summary>Unloads the scene (but what DontDestroyOnLoad keeps) and builds the one registered under the name.</summary>
		public static void Load(string name)
		{
			foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
				Kill(o);
			contacts.Clear();
			Application.loadedLevelName = name;
			Build(scenes[name]);
		}

		public static void Reset()
		{
			objects.Clear();
			prefabs.Clear();
			doomed.Clear();
			routines.Clear();
			contacts.Clear();
			Physics2D.ignored.Clear();
			Input.Clear();
			Input.held.Clear();
			Time.timeScale = 1;
			Time.now = 0;
			Screen.width = 800;
			Screen.height = 480;
			quit = false;
			levelToLoad = null;
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count && !quit; i++) Frame();
		}

		public static void Frame()
		{
			List<MonoBehaviour> live = objects.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			// FixedUpdate runs exactly once per frame, before physics and Update, or not at all
			// while timeScale is 0; Unity runs it zero or more times per frame to keep a fixed
			// rate.
			if (Time.timeScale > 0)
				foreach (MonoBehaviour b in live) Run(b, "FixedUpdate");
			Physics();
			if (mouseDown != null) mouseDown.SendMessage("OnMouseDown");
			if (mouseUp != null) mouseUp.SendMessage("OnMouseUp");
			mouseDown = mouseUp = null;
			foreach (MonoBehaviour b in live) Run(b, "Update");
			foreach (Routine r in routines.ToList())
				if (r.frame < frameCount && Time.now >= r.wakeAt) Step(r);
			Time.now += Time.deltaTime;
			frameCount++;
			var due = doomed.Where(p => p.Value <= Time.now).ToList();
			doomed.RemoveAll(p => p.Value <= Time.now);
			foreach (var pair in due) Kill(pair.Key);
			Input.Clear();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				Load(name);
			}
		}

		private static void Run(MonoBehaviour b, string message)
		{
			if (b.destroyed || !b.enabled || !b.gameObject.active) return;
			if (!b.started)
			{
				b.started = true;
				Call(b, "Start", null);
			}
			Call(b, message, null);
		}

		// --- the host's input ---

		/// <summary>Mouse down on the object in one frame, up in the next, if its collider is on; then a frame passes.</summary>
		public static void Click(GameObject target)
		{
			Collider2D collider = target.GetComponent<Collider2D>();
			bool hit = collider != null && collider.enabled && target.active;
			if (hit) mouseDown = target;
			Frame();
			if (hit) mouseUp = target;
			Frame();
			Frame();
		}

		/// <summary>Presses the mouse at the centre of the element, lets go in the next frame, then a frame passes.</summary>
		public static void Tap(GUIElement element)
		{
			Input.mousePosition = element.GetScreenRect().center;
			Input.mouseDown = true;
			Frame();
			Input.mouseUp = true;
			Frame();
			Frame();
		}

		public static void Key(KeyCode key, bool down)
		{
			if (down && Input.held.Add(key)) Input.down.Add(key);
			if (!down && Input.held.Remove(key)) Input.up.Add(key);
		}

		// --- contacts ---

		public static void Touch(GameObject a, GameObject b)
		{
			contacts.Add(new Contact { a = a, b = b });
		}
		public static void Leave(GameObject a, GameObject b)
		{
			foreach (Contact c in contacts.Where(c => c.a == a && c.b == b)) c.ended = true;
		}

		private static void Physics()
		{
			foreach (Contact c in contacts.ToList())
			{
				Collider2D ca = c.a == null ? null : c.a.GetComponent<Collider2D>(), cb = c.b == null ? null : c.b.GetComponent<Collider2D>();
				if (ca == null || cb == null) { contacts.Remove(c); continue; }
				bool on = c.a.active && c.b.active && ca.enabled && cb.enabled && !Physics2D.GetIgnoreLayerCollision(c.a.layer, c.b.layer);
				if (c.ended) contacts.Remove(c);
				if (!on || (c.ended && !c.entered)) continue;
				string phase = c.ended ? "Exit" : c.entered ? "Stay" : "Enter";
				c.entered = true;
				if (c.a.GetComponent<ParticleSystem>() != null || c.b.GetComponent<ParticleSystem>() != null)
				{
					if (phase != "Enter") continue;
					c.a.SendMessage("OnParticleCollision", c.b);
					c.b.SendMessage("OnParticleCollision", c.a);
				}
				else if (ca.isTrigger || cb.isTrigger)
				{
					c.a.SendMessage("OnTrigger" + phase + "2D", cb);
					c.b.SendMessage("OnTrigger" + phase + "2D", ca);
				}
				else
				{
					c.a.SendMessage("OnCollision" + phase + "2D", new Collision2D { collider = cb });
					c.b.SendMessage("OnCollision" + phase + "2D", new Collision2D { collider = ca });
				}
			}
		}

		// --- life and death ---

		internal static void Later(Object obj, float delay)
		{
			doomed.Add(new KeyValuePair<Object, double>(obj, Time.now + delay));
		}

		internal static void LoadLater(string name) { levelToLoad = name; }

		/// <summary>Awake and OnEnable for what is active below the object or on the component.</summary>
		internal static void Wake(Object target)
		{
			if (building > 0) return;
			if (target is Component one)
			{
				if (one is MonoBehaviour b) WakeOne(b);
				return;
			}
			var go = (GameObject) target;
			if (go.asset || !go.active) return;
			foreach (Component c in go.components.ToList())
				if (c is MonoBehaviour b) WakeOne(b);
			foreach (Transform child in go.transform.children.ToList())
				Wake(child.gameObject);
		}

		private static void WakeOne(MonoBehaviour b)
		{
			if (b.destroyed || !b.gameObject.active) return;
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake", null);
			}
			if (b.enabled && !b.destroyed && b.gameObject.active) Call(b, "OnEnable", null);
		}

		/// <summary>OnDisable for what was active below the object.</summary>
		internal static void Sleep(GameObject go)
		{
			if (go.asset) return;
			foreach (Component c in go.components.ToList())
				if (c is MonoBehaviour b && b.awoken && b.enabled) Call(b, "OnDisable", null);
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) Sleep(child.gameObject);
		}

		/// <summary>OnDisable for all that was active, then OnDestroy for all that woke, as Unity destroys.</summary>
		private static void Kill(Object target)
		{
			if (target.gone) return;
			if (target is GameObject go)
			{
				if (go.active) Sleep(go);
				Bury(go);
				go.transform.parent = null;
			}
			else if (target is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour b && b.awoken && b.enabled && c.gameObject.active) Call(b, "OnDisable", null);
				End(c);
				c.gameObject.components.Remove(c);
			}
		}

		private static void Bury(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToList())
				Bury(child.gameObject);
			foreach (Component c in go.components.ToList())
				End(c);
			go.destroyed = true;
			objects.Remove(go);
		}

		private static void End(Component c)
		{
			if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy", null);
			c.destroyed = true;
		}

		// --- messages and coroutines ---

		private static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls the named method if the behaviour has one, converting the argument to its parameter's type.</summary>
		internal static void Call(MonoBehaviour b, string name, object value)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo method))
			{
				method = b.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(b.GetType(), name)] = method;
			}
			if (method == null) return;
			ParameterInfo[] parameters = method.GetParameters();
			Type type = parameters.Length == 0 ? null : parameters[0].ParameterType;
			object[] args = type == null ? new object[0]
				: new[] { value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type) };
			try
			{
				object result = method.Invoke(b, args);
				if (result is IEnumerator routine) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(b.GetType().Name + "." + name + ": " + e.InnerException);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
		}

		private static void Step(Routine r)
		{
			r.frame = frameCount;
			if (r.owner.destroyed || !r.owner.gameObject.active)
			{
				routines.Remove(r);
				return;
			}
			while (r.stack.Count > 0)
			{
				IEnumerator e = r.stack.Peek();
				if (!e.MoveNext())
				{
					r.stack.Pop();
					continue;
				}
				if (e.Current is WaitForSeconds wait) r.wakeAt = Time.now + wait.seconds;
				else if (e.Current is IEnumerator inner)
				{
					r.stack.Push(inner);
					continue;
				}
				return;
			}
			routines.Remove(r);
		}

		internal static Type FindType(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(t => t != null);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		/// <summary>Every frame is one fixed step long, in scaled time.</summary>
		public static float deltaTime { get { return fixedDeltaTime * timeScale; } }
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>Loads the registered scene at the end of this frame.</summary>
		public static void LoadLevel(string name) { Host.LoadLater(name); }
		/// <summary>
		/// Quit only sets Host.quit, which stops Host.Frames and Program's read loop; unlike Unity,
		/// no OnApplicationQuit message is sent.
		/// </summary>
		public static void Quit() { Host.quit = true; }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public enum KeyCode
	{
		Space, Escape, LeftControl, UpArrow, DownArrow, RightArrow, LeftArrow
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Input as the host sets it; what happened in a frame is cleared after it.</summary>
	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static bool mouseDown, mouseUp;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		/// <summary>
		/// Only button 0 is ever reported here, so buttons 1 and 2 always read false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		/// <summary>
		/// Touches are cleared along with the rest, so a touch lasts a single frame, unlike Unity,
		/// where a held finger stays in Input.touches until its touch ends.
		/// </summary>
		internal static void Clear()
		{
			down.Clear();
			up.Clear();
			mouseDown = mouseUp = false;
			touches = new Touch[0];
		}
	}

	/// <summary>Kept in a plain file, a key and its value a line, so a save outlives the program.</summary>
	public static class PlayerPrefs
	{
		private static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		private static Dictionary<string, string> values;

		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		private static Dictionary<string, string> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
						values[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
			}
			return values;
		}

		private static void Set(string key, string value)
		{
			Values()[key] = value;
			// The whole file is rewritten on every set, unlike Unity, which writes PlayerPrefs to
			// disk on Save or on quit.
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return Values().TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue)
		{
			return Values().TryGetValue(key, out string v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
		}
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
	}

	public class TextAsset : Object
	{
		public string text;
		public override string ToString() { return text; }
	}

	/// <summary>A prefab the host registered under the path, or a text file in the Resources folder beside the build.</summary>
	public static class Resources
	{
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			if (Host.prefabs.TryGetValue(path, out GameObject prefab)) return prefab;
			string dir = Path.Combine(folder, Path.GetDirectoryName(path));
			string found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return found == null ? null : new TextAsset { name = path, text = File.ReadAllText(found) };
		}
	}
}
