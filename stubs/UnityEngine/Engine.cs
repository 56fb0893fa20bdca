// Stand-in for the Unity engine: the player loop that runs the scripts' messages, frame by frame, and the scenes'
// build list (Engine, the stand-in's own), with Time, Input, PlayerPrefs, Application and SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What Unity's player does for the host: loads a scene of the build list and steps frames of 0.02 s.
	/// </summary>
	public static class Engine
	{
		public static (string name, Action build)[] BuildList;
		public static bool HasQuit { get; internal set; }
		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine, float due, int frame)> routines = new List<(MonoBehaviour, IEnumerator, float, int)>();
		internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
		internal static bool loading;
		internal static int scene = -1, pending = -1, frame;

		internal static int IndexOf(string name)
		{
			return Array.FindIndex(BuildList, s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
		}

		public static void Load(string name)
		{
			Load(IndexOf(name));
		}

		/// <summary>
		/// The scene's objects go, the builder makes the new ones, then Awake and Start run for the active ones.
		/// </summary>
		public static void Load(int index)
		{
			objects.Where(go => go.transform.parent == null).ToList().ForEach(Drop);
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			scene = index;
			loading = true;
			BuildList[index].build();
			loading = false;
			foreach (var go in objects.ToList().Where(go => go.activeInHierarchy))
			{
				go.components.ToList().ForEach(Awake);
			}
			StartPending();
		}

		public static void Frame()
		{
			frame++;
			// In this stub deltaTime is a fixed 0.02 s times timeScale, whereas Unity measures
			// real frame time.
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			StartPending();
			Send("Update");
			Send("LateUpdate");
			foreach (var invoke in invokes.Where(i => Time.time >= i.due).ToList())
			{
				invokes.Remove(invoke);
				if (invoke.owner)
				{
					Call(invoke.owner, invoke.method);
				}
			}
			foreach (var routine in routines.Where(r => frame > r.frame && Time.time >= r.due).ToList())
			{
				routines.Remove(routine);
				if (routine.owner)
				{
					Resume(routine.owner, routine.routine);
				}
			}
			foreach (var destroy in destroys.Where(d => Time.time >= d.due).ToList())
			{
				destroys.Remove(destroy);
				Remove(destroy.target);
			}
			if (pending >= 0)
			{
				int index = pending;
				pending = -1;
				Load(index);
			}
		}

		/// <summary>
		/// Holds the key down for a frame, then lets it go in the next.
		/// </summary>
		public static void Press(KeyCode key)
		{
			// Here Input holds one key for one frame, whereas Unity tracks any number of keys.
			Input.down = key;
			Frame();
			Input.down = null;
			Input.up = key;
			Frame();
			Input.up = null;
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList()
				.Where(script => script && script.enabled && script.gameObject.activeInHierarchy);
		}

		static void StartPending()
		{
			foreach (var script in Running().Where(script => !script.started))
			{
				script.started = true;
				Call(script, "Start");
			}
		}

		static void Send(string message)
		{
			foreach (var script in Running().Where(script => script.started))
			{
				Call(script, message);
			}
		}

		internal static void Awake(Component component)
		{
			if (component is MonoBehaviour script && !script.awoken)
			{
				script.awoken = true;
				Call(script, "Awake");
			}
		}

		internal static void AwakeTree(GameObject go)
		{
			if (go.activeInHierarchy)
			{
				go.components.ToList().ForEach(Awake);
				go.transform.children.ToList().ForEach(child => AwakeTree(child.gameObject));
			}
		}

		/// <summary>
		/// Calls the script's method by name, non-public too; false when it has none. What it throws is printed.
		/// </summary>
		internal static bool Call(MonoBehaviour script, string method, object arg = null)
		{
			var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null)
			{
				return false;
			}
			try
			{
				found.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (Exception e)
			{
				var thrown = e.InnerException ?? e;
				Debug.Log(thrown.GetType().Name + ": " + thrown.Message + " (" + script.GetType().Name + "." + method + ")");
			}
			return true;
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				// Here any yielded value other than WaitForSeconds, including a nested routine,
				// resumes on the next frame; Unity waits for a nested routine to finish.
				routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frame));
			}
		}

		static void Remove(Object target)
		{
			if (target is Component component)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
			else if (target is GameObject go && go)
			{
				go.transform.parent?.children.Remove(go.transform);
				Drop(go);
			}
		}

		static void Drop(GameObject go)
		{
			go.destroyed = true;
			go.components.ForEach(component => component.destroyed = true);
			objects.Remove(go);
			go.transform.children.ForEach(child => Drop(child.gameObject));
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode
	{
		/// <summary>
		/// Only Escape exists here; Unity's KeyCode has a member for each key.
		/// </summary>
		Escape,
	}

	public static class Input
	{
		internal static KeyCode? down, up;

		public static bool GetKeyDown(KeyCode key)
		{
			return down == key;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up == key;
		}
	}

	/// <summary>
	/// Ints and floats by key, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// In this stub prefs live only in memory for the process, whereas Unity's prefs persist
		/// between runs.
		/// </summary>
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out var value) && value is int stored ? stored : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return values.TryGetValue(key, out var value) && value is float stored ? stored : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel
		{
			get { return Engine.scene; }
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}

		public static void OpenURL(string url)
		{
			// Only logs the URL; Unity opens it.
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.HasQuit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			int index = Engine.IndexOf(sceneName);
			if (index < 0)
			{
				Debug.Log("Scene '" + sceneName + "' is not in the build list");
				return;
			}
			Application.LoadLevel(index);
		}

		public static Scene GetSceneAt(int index)
		{
			// The index argument is ignored and the current scene is returned; Unity throws for an
			// index outside the loaded scenes.
			return new Scene { name = Engine.BuildList[Engine.scene].name };
		}
	}
}
