// Stand-in for the Unity engine: objects, components, the transform hierarchy, assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		/// <summary>A component's name is its GameObject's name, as in Unity.</summary>
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Deep copy of a GameObject hierarchy and its components, as Unity clones a prefab.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			// Any other object throws here, unlike Unity, which also clones a lone component by
			// copying its GameObject.
			if (go == null) throw new NotSupportedException("Instantiate of " + original.GetType().Name);
			GameObject copy = go.Clone(null);
			copy.name = go.name + "(Clone)";
			return copy;
		}

		/// <summary>Removed at the end of the frame, as in Unity.</summary>
		public static void Destroy(Object obj) { Player.destroyQueue.Add(obj); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			Player.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		/// <summary>
		/// Calls no OnDisable or OnEnable, unlike Unity's SetActive.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			// A deactivated object stops every coroutine of its scripts.
			if (!value)
				foreach (var c in AllInHierarchy().SelectMany(g => g.components).OfType<MonoBehaviour>())
					c.coroutines.Clear();
		}

		internal IEnumerable<GameObject> AllInHierarchy()
		{
			yield return this;
			foreach (Transform t in transform.children.ToList())
				foreach (var g in t.gameObject.AllInHierarchy()) yield return g;
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new() { return Player.Add<T>(this, null); }

		/// <summary>The first active object of that name in the loaded scene.</summary>
		public static GameObject Find(string name)
		{
			return Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// The copy gets no Awake or OnEnable, and fields that point into the original hierarchy
		/// still point there, unlike Unity's Instantiate, which calls Awake and retargets such
		/// fields to the copies.
		/// </summary>
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			if (parent != null) copy.transform.SetParentRaw(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component cc = c.CloneComponent();
				cc.Attach(copy);
				copy.components.Add(cc);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal void Attach(GameObject go) { gameObject = go; }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		internal Component CloneComponent()
		{
			Component c = (Component)MemberwiseClone();
			foreach (FieldInfo f in Player.Fields(GetType()))
			{
				object v = f.GetValue(c);
				// Only generic lists get a fresh copy; arrays and other references stay shared,
				// while Unity copies arrays too.
				if (v is IList list && v.GetType().IsGenericType)
					f.SetValue(c, Activator.CreateInstance(v.GetType(), list));
			}
			if (c is MonoBehaviour mb) { mb.started = false; mb.coroutines = new List<IEnumerator>(); }
			return c;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentT;
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get { return parentT; }
			// Reparenting keeps the world position, as Unity's parent setter does.
			set { Vector3 world = position; SetParentRaw(value); position = world; }
		}

		internal void SetParentRaw(Transform p)
		{
			if (parentT != null) parentT.children.Remove(this);
			parentT = p;
			if (p != null) p.children.Add(this);
		}

		public Vector3 position
		{
			// Only the parent's position is added; Unity also applies the parent's rotation and
			// scale.
			get { return parentT == null ? localPosition : parentT.position + localPosition; }
			set { localPosition = parentT == null ? value : value - parentT.position; }
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public Transform FindChild(string n) { return children.FirstOrDefault(c => c.gameObject.name == n); }
	}

	public class RectTransform : Component
	{
		public Vector2 sizeDelta { get; set; }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<IEnumerator> coroutines = new List<IEnumerator>();

		/// <summary>Runs to the first yield at once; the rest is stepped once a frame (a yielded WWW is awaited).</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (Player.Step(routine)) coroutines.Add(routine);
			return new Coroutine();
		}
	}

	public class AudioSource : Behaviour { }
	public class GUIText : Behaviour { }
	public class SpriteRenderer : Component { }

	public class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset(string name, string text) { this.name = name; this.text = text; }
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	/// <summary>No pixels: art is a blank placeholder with a name and a size.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			// The rect and pivot are dropped.
			return new Sprite { name = texture.name };
		}
	}
}
