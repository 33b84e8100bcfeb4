// Stand-in for the Unity engine's player loop: the host API that example/ and tests/ drive. Not Unity.
// It keeps the scene (every GameObject), runs frames (Awake, Start, Update, coroutines, timed
// destroys), passes on keys, pointer events, going to the background and quitting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Engine
	{
		private class Routine
		{
			public IEnumerator body;
			public double resumeAt;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static bool quitRequested;
		internal static double realTime;

		private static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
		private static double gameTime;
		private static int frameCount;
		private static GameObject pressed;

		/// <summary>False once the game has quit.</summary>
		public static bool running { get; private set; }

		/// <summary>Every object of the scene, in the order made.</summary>
		public static IList<GameObject> sceneObjects { get { return objects.AsReadOnly(); } }

		/// <summary>
		/// A new start: an empty scene, the clock at zero, the screen size, and PlayerPrefs and the
		/// Parse rows read back from the last save.
		/// </summary>
		public static void Reset(int width, int height)
		{
			objects.Clear();
			routines.Clear();
			destroys.Clear();
			Resources.assets.Clear();
			Social.reportedScores.Clear();
			Parse.ParseObject.Load();
			keysPressed.Clear();
			keysDown.Clear();
			keysUp.Clear();
			quitRequested = false;
			realTime = gameTime = 0;
			frameCount = 0;
			pressed = null;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Screen.width = width;
			Screen.height = height;
			PlayerPrefs.Load();
			running = true;
		}

		/// <summary>
		/// Makes an object an asset that Resources.Load returns (a prefab): it leaves the scene.
		/// </summary>
		public static void AddResource(string path, GameObject asset)
		{
			Remove(asset);
			Resources.assets[path] = asset;
		}

		/// <summary>
		/// One frame of step seconds: Awake and Start where due, Update on active behaviours,
		/// coroutines that are due, timed destroys, Awake and Start of what the frame showed, then
		/// the quit if one was asked for.
		/// </summary>
		public static void Step(float step)
		{
			frameCount++;
			realTime += step;
			Time.deltaTime = step * Time.timeScale;
			gameTime += Time.deltaTime;
			keysUp = keysDown;
			keysDown = keysPressed;
			keysPressed = new HashSet<KeyCode>();

			AwakeAndStart();
			foreach (MonoBehaviour behaviour in ActiveBehaviours())
				Call(behaviour, "Update");

			foreach (Routine routine in routines.ToArray())
			{
				if (routine.frame < frameCount && gameTime >= routine.resumeAt)
				{
					routines.Remove(routine);
					Resume(routine);
				}
			}
			foreach (KeyValuePair<GameObject, double> destroy in new List<KeyValuePair<GameObject, double>>(destroys))
			{
				if (gameTime >= destroy.Value)
				{
					destroys.Remove(destroy.Key);
					Remove(destroy.Key);
				}
			}
			// What this frame showed starts before the player can touch it.
			AwakeAndStart();
			if (quitRequested)
				Quit();
		}

		private static void AwakeAndStart()
		{
			List<MonoBehaviour> behaviours = ActiveBehaviours();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
		}

		public static void PressKey(KeyCode key)
		{
			keysPressed.Add(key);
		}

		/// <summary>
		/// A Button is pressed, a Toggle switched; any other object gets pointer down and up.
		/// </summary>
		public static void Click(GameObject target)
		{
			Button button = target.GetComponent<Button>();
			Toggle toggle = target.GetComponent<Toggle>();
			if (button != null)
			{
				button.onClick.Invoke();
			}
			else if (toggle != null)
			{
				toggle.isOn = !toggle.isOn;
				toggle.onValueChanged.Invoke(toggle.isOn);
			}
			else
			{
				PointerDown(target);
				PointerUp(target);
			}
		}

		public static void PointerDown(GameObject target)
		{
			pressed = target;
			foreach (IPointerDownHandler handler in target.GetComponents<IPointerDownHandler>())
				handler.OnPointerDown(PointerOver(target));
		}

		/// <summary>The pressed object is dragged to over (null: over nothing).</summary>
		public static void DragTo(GameObject over)
		{
			if (pressed != null)
				foreach (IDragHandler handler in pressed.GetComponents<IDragHandler>())
					handler.OnDrag(PointerOver(over));
		}

		public static void PointerUp(GameObject over)
		{
			GameObject target = pressed;
			pressed = null;
			if (target != null)
				foreach (IPointerUpHandler handler in target.GetComponents<IPointerUpHandler>())
					handler.OnPointerUp(PointerOver(over));
		}

		/// <summary>The app goes to the background (true) or comes back (false).</summary>
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour behaviour in ActiveBehaviours())
				Call(behaviour, "OnApplicationPause", paused);
		}

		/// <summary>OnApplicationQuit on every behaviour, then the game has stopped.</summary>
		public static void Quit()
		{
			if (!running)
				return;
			foreach (MonoBehaviour behaviour in ActiveBehaviours())
				Call(behaviour, "OnApplicationQuit");
			running = false;
		}

		internal static void StartCoroutine(IEnumerator body)
		{
			Resume(new Routine { body = body });
		}

		internal static void DestroyLater(GameObject obj, float seconds)
		{
			destroys[obj] = gameTime + seconds;
		}

		private static void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = gameTime + (wait != null ? wait.seconds : 0f);
			routine.frame = frameCount;
			routines.Add(routine);
		}

		private static PointerEventData PointerOver(GameObject over)
		{
			PointerEventData data = new PointerEventData();
			if (over != null)
				data.position = over.transform.position;
			data.pointerCurrentRaycast.gameObject = over;
			return data;
		}

		private static void Remove(GameObject obj)
		{
			obj.transform.parent = null;
			RemoveTree(obj);
		}

		private static void RemoveTree(GameObject obj)
		{
			objects.Remove(obj);
			foreach (Transform child in obj.transform.children)
				RemoveTree(child.gameObject);
		}

		private static List<MonoBehaviour> ActiveBehaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject obj in objects.ToArray())
				if (obj.activeInHierarchy)
					found.AddRange(obj.GetComponents<MonoBehaviour>());
			return found;
		}

		private static void Call(MonoBehaviour behaviour, string method, params object[] arguments)
		{
			if (!behaviour.gameObject.activeInHierarchy)
				return;
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null && info.GetParameters().Length == arguments.Length)
			{
				try
				{
					info.Invoke(behaviour, arguments);
				}
				catch (TargetInvocationException e)
				{
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
		}
	}
}
