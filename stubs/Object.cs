// A stand-in for Unity's engine: objects, components and transforms, with Unity 4's active flags.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool gone { get { return destroyed; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.gone, bNull = ReferenceEquals(b, null) || b.gone;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && gone; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Copies an object with its children and components; references inside point into the copy.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject) original;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Clone(source, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform))
					CopyFields(from, (Component) pair.Value, map);
			Host.Wake(copy);
			return (Object) map[original];
		}

		private static GameObject Clone(GameObject source, Dictionary<object, object> map)
		{
			var copy = new GameObject(source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelf = source.activeSelf;
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			foreach (Component c in source.components)
				if (!(c is Transform))
					map[c] = copy.Attach((Component) Activator.CreateInstance(c.GetType()));
			foreach (Transform child in source.transform.children.ToArray())
				Clone(child.gameObject, map).transform.parent = copy.transform;
			return copy;
		}

		private static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.IsDefined(typeof(NonSerializedAttribute))) continue;
				object value = f.GetValue(from);
				if (value is Object o && map.ContainsKey(o))
					value = map[o];
				else if (value is Array array && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
				{
					var copy = (Array) array.Clone();
					for (int i = 0; i < copy.Length; i++)
						if (copy.GetValue(i) != null && map.ContainsKey(copy.GetValue(i)))
							copy.SetValue(map[copy.GetValue(i)], i);
					value = copy;
				}
				// Fields that are neither Objects nor arrays of Objects are assigned by reference,
				// so a copy shares lists, plain arrays and nested class instances with its source,
				// and private fields marked SerializeField are not copied at all; Unity serializes
				// all of these and gives the copy its own values.
				f.SetValue(to, value);
			}
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t)
		{
			if (!ReferenceEquals(obj, null)) Host.Later(obj, t);
		}
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : (GameObject) target;
			go.transform.root.gameObject.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool asset;
		internal bool kept;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform) components[0]; } }

		/// <summary>Unity 4: reads true only while the parents are active too; writing switches this object.</summary>
		public bool active
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.active); }
			set
			{
				if (activeSelf == value) return;
				bool was = active;
				activeSelf = value;
				if (!was && active) Host.Wake(this);
				else if (was && !active) Host.Sleep(this);
			}
		}

		internal Component Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
			return c;
		}

		/// <summary>As Unity's serializer does, public arrays and strings start empty, not null.</summary>
		public Component AddComponent(Type type)
		{
			Component c = Attach((Component) Activator.CreateInstance(type));
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (!f.IsDefined(typeof(NonSerializedAttribute)) && f.GetValue(c) == null)
					f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : f.FieldType == typeof(string) ? "" : null);
			if (active) Host.Wake(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T) AddComponent(typeof(T)); }
		public Component AddComponent(string className) { return AddComponent(Host.FindType(className)); }

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}
		public T GetComponent<T>() where T : Component { return (T) GetComponent(typeof(T)); }
		public Component GetComponent(string className)
		{
			Type type = Host.FindType(className);
			return type == null ? null : GetComponent(type);
		}
		public Component GetComponentInChildren(Type type)
		{
			if (!active) return null;
			Component c = GetComponent(type);
			foreach (Transform child in transform.children)
				if (c == null) c = child.gameObject.GetComponentInChildren(type);
			return c;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && !b.destroyed) Host.Call(b, methodName, value);
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// The name is compared as a whole; Unity also reads a name containing '/' as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.active && o.name == name);
		}
		/// <summary>
		/// A tag that is not defined just finds nothing in this stub, while Unity throws a
		/// UnityException.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.objects.FirstOrDefault(o => o.active && o.tag == tag);
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(o => o.active && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		internal override bool gone { get { return destroyed || (!ReferenceEquals(owner, null) && owner.destroyed); } }
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return ReferenceEquals(owner, null) ? null : owner.transform; } }
		/// <summary>
		/// This override has no setter, so assigning a component's name stores it where this getter
		/// never reads it; in Unity it renames the GameObject.
		/// </summary>
		public override string name { get { return owner.name; } }
		/// <summary>Unity 4: the active flag of the object this component is on.</summary>
		public bool active { get { return owner.active; } set { owner.active = value; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponent(string className) { return owner.GetComponent(className); }
		public Component GetComponentInChildren(Type type) { return owner.GetComponentInChildren(type); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub: switching it calls no OnEnable or OnDisable, unlike Unity's
		/// enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component
	{
		private Vector3 worldPosition;
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;
		private Quaternion worldRotation;

		/// <summary>The position in the world; moving a transform moves its children with it.</summary>
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children) child.position += delta;
			}
		}
		/// <summary>
		/// Rotating a transform here leaves its children's positions and rotations as they were; in
		/// Unity children turn with their parent, around it.
		/// </summary>
		public Quaternion rotation { get { return worldRotation; } set { worldRotation = value; } }
		public Vector3 eulerAngles
		{
			get { return worldRotation.eulerAngles; }
			set { worldRotation.eulerAngles = value; }
		}
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public Transform root { get { return parent == null ? this : parent.root; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }

		/// <summary>Moves in this transform's own space: the offset turns with the z rotation.</summary>
		public void Translate(Vector3 translation)
		{
			double angle = eulerAngles.z * Math.PI / 180;
			float cos = (float) Math.Cos(angle), sin = (float) Math.Sin(angle);
			position += new Vector3(translation.x * cos - translation.y * sin, translation.x * sin + translation.y * cos, translation.z);
		}
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
	}
}
