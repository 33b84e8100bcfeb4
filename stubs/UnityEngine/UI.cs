// Stand-in for Unity's UI, events and pointer events (namespaces UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems) and for UnityEngine.Audio, which BlockOffset names. Not Unity: only the
// members that the game's scripts and the start call; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		private readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
				call();
		}
	}

	public class UnityEvent<T0>
	{
		private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			listeners.Add(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToArray())
				call(arg0);
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : Component
	{
		public string text = string.Empty;
	}

	public class Image : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Component
	{
		public readonly UnityEvent onClick = new UnityEvent();

		public Image image { get { return GetComponent<Image>(); } }
	}

	public class Toggle : Component
	{
		public bool isOn;
		public readonly UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
	}

	public class InputField : Component
	{
		public string text = string.Empty;
	}
}

namespace UnityEngine.EventSystems
{
	public struct RaycastResult
	{
		/// <summary>The object under the pointer, as the host names it.</summary>
		public GameObject gameObject;
	}

	public class PointerEventData
	{
		/// <summary>Where the pointer is, in the scene's units (the stand-in has no camera projection).</summary>
		public Vector2 position;
		public RaycastResult pointerCurrentRaycast;
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IDragHandler
	{
		void OnDrag(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.Audio
{
	/// <summary>Nothing calls it: it gives the namespace that BlockOffset names a type.</summary>
	public class AudioMixer
	{
	}
}
