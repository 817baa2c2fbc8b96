// Stand-in for the Unity engine (not Unity itself): time, screen, scenes, input, saved settings, the GUI's text fields,
// and Engine, the frame loop that plays the engine's part for the example.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => Engine.frameCount * Engine.fixedDeltaTime;
	}

	public static class Screen
	{
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static string loadedLevelName { get; private set; }

		/// <summary>Records the level and clears the scene but for objects kept by DontDestroyOnLoad.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject root in Engine.roots.Where(go => !go.keptOnLoad).ToList())
			{
				Engine.TakeOut(root);
			}
		}
	}

	public static class Input
	{
		/// <summary>True on the frame the key was pressed.</summary>
		public static bool GetKeyDown(string name) => Engine.keysDown.Contains(name);
	}

	/// <summary>An empty store: every key answers 0 until it is set.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class GUI
	{
		internal static string nextControlName, focusedControl, typedText;

		public static void SetNextControlName(string name) => nextControlName = name;

		public static string GetNameOfFocusedControl() => focusedControl ?? "";

		/// <summary>What was typed into this field if it has the focus, else its text, cut to maxLength.</summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			if (nextControlName != null && nextControlName == focusedControl && typedText != null)
			{
				text = typedText;
				typedText = null;
			}
			nextControlName = null;
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>
	/// Plays the engine's part: a scene's scripts are woken (Awake) on the first frame after their object is made,
	/// or at once when it is instantiated; Start runs before a script's first update; each frame runs FixedUpdate,
	/// moves the rigidbodies, runs Update and OnGUI, then takes out the objects whose Destroy has come due.
	/// </summary>
	public static class Engine
	{
		public const float fixedDeltaTime = 0.02f;
		internal static int frameCount;
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<(Object target, float due)> pendingDestroys = new List<(Object, float)>();
		internal static HashSet<string> keysDown = new HashSet<string>(), keysNextFrame = new HashSet<string>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Starts an empty scene of that name at time 0, with no keys, no saved settings and a seeded Random.</summary>
		public static void Reset(string sceneName)
		{
			frameCount = 0;
			roots.Clear();
			pendingDestroys.Clear();
			keysDown.Clear();
			keysNextFrame.Clear();
			PlayerPrefs.ints.Clear();
			GUI.nextControlName = GUI.focusedControl = GUI.typedText = null;
			Random.seed = 0;
			Application.LoadLevel(sceneName);
		}

		/// <summary>Takes an object out of the scene to serve as a prefab for Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			roots.Remove(go);
			return go;
		}

		/// <summary>The key counts as pressed on the next frame.</summary>
		public static void PressKey(string key) => keysNextFrame.Add(key);

		/// <summary>Gives the named GUI control the focus, with the text typed into it.</summary>
		public static void Type(string controlName, string text)
		{
			GUI.focusedControl = controlName;
			GUI.typedText = text;
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++) RunFrame();
		}

		public static void RunFrame()
		{
			keysDown = keysNextFrame;
			keysNextFrame = new HashSet<string>();
			List<MonoBehaviour> scripts = SceneObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
			scripts.ForEach(Wake);
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			scripts.ForEach(s => Send(s, "FixedUpdate"));
			foreach (Rigidbody body in SceneObjects().Select(go => go.rigidbody).Where(b => b != null))
			{
				body.position += body.velocity * fixedDeltaTime;
			}
			scripts.ForEach(s => Send(s, "Update"));
			scripts.ForEach(s => Send(s, "OnGUI"));
			foreach (var pending in pendingDestroys.Where(p => p.due <= Time.time).ToList())
			{
				pendingDestroys.Remove(pending);
				GameObject go = pending.target as GameObject;
				if (go != null) TakeOut(go);
				else pending.target.destroyed = true;
			}
			frameCount++;
		}

		internal static void Wake(MonoBehaviour script)
		{
			if (script.awoken) return;
			script.awoken = true;
			Send(script, "Awake");
		}

		/// <summary>Calls the script's method of that name taking those arguments, if it has one, as the engine calls its messages.</summary>
		internal static void Send(MonoBehaviour script, string methodName, params object[] args)
		{
			if (!script.gameObject) return;
			var key = (script.GetType(), methodName, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				method = key.Item1.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
				methods[key] = method;
			}
			if (method == null) return;
			try
			{
				method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void TakeOut(GameObject go)
		{
			foreach (GameObject part in Tree(go)) part.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			roots.Remove(go);
		}

		/// <summary>The object and all its descendants, depth first.</summary>
		internal static IEnumerable<GameObject> Tree(GameObject go) =>
			new[] { go }.Concat(go.transform.children.ToList().SelectMany(child => Tree(child.gameObject)));

		/// <summary>Every object in the scene, in the order made.</summary>
		internal static IEnumerable<GameObject> SceneObjects() => roots.ToList().SelectMany(Tree).Where(go => !go.destroyed);
	}
}
