// A stand-in for Unity's engine: the built-in components that the scripts use. Nothing is drawn,
// played or simulated; each keeps the state the scripts set and answers from it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>An orthographic camera; its view is 2 x orthographicSize high.</summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// Fixed at 2.4 and private in this stub, so no script can change it, unlike Unity, where
		/// orthographicSize is a public property.
		/// </summary>
		private float orthographicSize = 2.4f;
		private float fixedAspect;

		public float aspect
		{
			get { return fixedAspect > 0 ? fixedAspect : (float) Screen.width / Screen.height; }
			set { fixedAspect = value; }
		}

		private static IEnumerable<Camera> Active()
		{
			return Host.objects.Where(o => o.active).Select(o => o.GetComponent<Camera>()).Where(c => c != null && c.enabled);
		}
		public static Camera mainCamera { get { return Active().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); } }
		public static Camera[] allCameras { get { return Active().ToArray(); } }
		public static int allCamerasCount { get { return Active().Count(); } }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float height = 2 * orthographicSize;
			return new Vector3((p.x - c.x) / (height * aspect) + 0.5f, (p.y - c.y) / height + 0.5f, p.z - c.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float height = 2 * orthographicSize;
			return new Vector3(c.x + (p.x - 0.5f) * height * aspect, c.y + (p.y - 0.5f) * height, c.z + p.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
		public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(ScreenToViewportPoint(p)); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// Play only raises isPlaying, and only Pause lowers it; unlike Unity, no clip plays, so
		/// isPlaying never turns false by itself when playback would end.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public class Renderer : Component
	{
		public Bounds bounds;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animator : Behaviour
	{
		private Dictionary<string, int> integers = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { return integers.TryGetValue(name, out int value) ? value : 0; }
	}

	/// <summary>A GUI element stands at its transform's position in the viewport.</summary>
	public abstract class GUIElement : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 1);
		public abstract Rect GetScreenRect();
		public bool HitTest(Vector3 screenPosition)
		{
			return gameObject.active && enabled && GetScreenRect().Contains(screenPosition);
		}
		protected Vector2 Anchor()
		{
			return new Vector2(transform.position.x * Screen.width, transform.position.y * Screen.height);
		}
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public override Rect GetScreenRect()
		{
			Vector2 at = Anchor();
			return new Rect(at.x + pixelInset.x, at.y + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	/// <summary>Text hangs down from its anchor, one font size high and one font size per character wide.</summary>
	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;
		public override Rect GetScreenRect()
		{
			Vector2 at = Anchor() + pixelOffset;
			return new Rect(at.x, at.y - fontSize, fontSize * text.Length, fontSize);
		}
	}

	/// <summary>Keeps what is set and the sum of the forces added; nothing moves it.</summary>
	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public bool isKinematic;
		public bool fixedAngle;
		public Vector2 force;
		public void AddForce(Vector2 added) { force += added; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class ParticleSystem : Component
	{
	}

	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics2D
	{
		internal static HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			var pair = layer1 < layer2 ? (layer1, layer2) : (layer2, layer1);
			if (ignore) ignored.Add(pair);
			else ignored.Remove(pair);
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return ignored.Contains(layer1 < layer2 ? (layer1, layer2) : (layer2, layer1));
		}
	}
}
