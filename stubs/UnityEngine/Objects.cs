// Stand-in for the Unity engine's objects and components (namespace UnityEngine). Not Unity: a plain
// replacement with only the members that the game's scripts and the start call. Positions are kept
// per object (a parent does not move its children) and nothing is drawn: the start reads the scene
// and prints it as text.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Builds the scene graph that Engine walks: every new GameObject adds itself to Engine's list,
	/// and copies are made component by component.
	/// </summary>
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here, unlike Unity's Instantiate, which also takes a
			// component; any other object fails this cast.
			return ((GameObject)original).CloneTree(null, original.name + "(Clone)");
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.DestroyLater((GameObject)obj, t);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		private bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			// Only the flag changes: unlike Unity, no OnEnable or OnDisable is called.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity runs Awake of an added MonoBehaviour at once; here it waits for Engine's next
			// frame.
			T component = new T();
			component.gameObject = this;
			if (component is Transform && transform != null)
			{
				// A RectTransform takes the place of the plain Transform, as on a UI object.
				Transform rect = component as Transform;
				rect.position = transform.position;
				rect.parent = transform.parent;
				transform.parent = null;
				components.Remove(transform);
				transform = rect;
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T)
					return component as T;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
				if (component is T)
					found.Add(component as T);
			return found.ToArray();
		}

		/// <summary>
		/// An active object by name, or by a path "Root/Child" from a root object.
		/// </summary>
		public static GameObject Find(string name)
		{
			int slash = name.IndexOf('/');
			foreach (GameObject obj in Engine.objects)
			{
				if (!obj.activeInHierarchy)
					continue;
				if (slash < 0 && obj.name == name)
					return obj;
				if (slash > 0 && obj.transform.parent == null && obj.name == name.Substring(0, slash))
				{
					Transform child = obj.transform.Find(name.Substring(slash + 1));
					if (child != null && child.gameObject.activeInHierarchy)
						return child.gameObject;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject obj in Engine.objects)
				if (obj.activeInHierarchy && obj.tag == tag)
					return obj;
			return null;
		}

		internal GameObject CloneTree(Transform parent, string cloneName)
		{
			GameObject copy = new GameObject(cloneName);
			copy.tag = tag;
			copy.active = active;
			copy.components.Clear();
			foreach (Component component in components)
			{
				Component clone = component.CloneFor(copy);
				copy.components.Add(clone);
				if (clone is Transform)
					copy.transform = clone as Transform;
			}
			copy.transform.parent = parent;
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree(copy.transform, child.gameObject.name);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : class
		{
			return gameObject.GetComponents<T>();
		}

		internal virtual Component CloneFor(GameObject owner)
		{
			// A shallow copy: fields that point at objects inside the copied tree still point at
			// the original's, whereas Unity's Instantiate remaps them to the copies.
			Component clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			return clone;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		/// <summary>
		/// A child by name or by a path "Child/Grandchild", active or not.
		/// </summary>
		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string part in path.Split('/'))
			{
				found = found.children.Find(child => child.gameObject.name == part);
				if (found == null)
					return null;
			}
			return found;
		}

		internal override Component CloneFor(GameObject owner)
		{
			Transform clone = (Transform)base.CloneFor(owner);
			clone.parentTransform = null;
			clone.children = new List<Transform>();
			return clone;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			// Unlike Unity, the coroutine belongs to Engine rather than this behaviour, so
			// deactivating its object does not stop it, and nothing is returned.
			Engine.StartCoroutine(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Camera : Component
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component CloneFor(GameObject owner)
		{
			Renderer clone = (Renderer)base.CloneFor(owner);
			clone.material = new Material();
			clone.material.textures = new Dictionary<string, Texture2D>(material.textures);
			return clone;
		}
	}

	public class Material
	{
		internal Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

		public void SetTexture(string name, Texture2D value)
		{
			textures[name] = value;
		}

		public Texture2D GetTexture(string name)
		{
			Texture2D texture;
			textures.TryGetValue(name, out texture);
			return texture;
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	/// <summary>
	/// Plays no sound: a clip counts as playing for one second of real time after Play.
	/// </summary>
	public class AudioSource : Component
	{
		private double endsAt = -1;

		public bool isPlaying { get { return Engine.realTime < endsAt; } }

		public void Play()
		{
			endsAt = Engine.realTime + 1.0;
		}
	}

	/// <summary>
	/// Blank art: a texture is only its name.
	/// </summary>
	public class Texture2D : Object
	{
		internal Texture2D(string name)
		{
			this.name = name;
		}
	}

	public class Sprite : Object
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
