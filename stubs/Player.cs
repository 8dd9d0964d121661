// Stand-in for the Unity player, which no registry serves: its running of scripts and loading of
// scenes (driven by the host, as there are no scene files), Application, PlayerPrefs, and the web
// page that holds the game (the game portal), which here only prints what it is sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// The frame loop and the scene loads. The host registers a builder for each scene.
	/// </summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static string nextLevel;

		/// <summary>
		/// Destroys every object that DontDestroyOnLoad did not keep, builds the named scene, wakes
		/// its active objects and starts their scripts.
		/// </summary>
		public static void Load (string sceneName)
		{
			objects.RemoveAll(o => !o.kept);
			Application.loadedLevelName = sceneName;
			scenes[sceneName]();
			foreach (var built in objects.Where(o => o.activeSelf && !o.awake).ToList())
				built.Wake();
			StartDue();
		}

		/// <summary>
		/// One frame: FixedUpdate (one fixed step of the frame's length), then Update, on the active
		/// objects, each after Start where it is due; a level asked for during the frame loads at its
		/// end.
		/// </summary>
		public static void Frame (float step)
		{
			Time.deltaTime = step;
			foreach (var message in new[] { "FixedUpdate", "Update" })
			{
				StartDue();
				foreach (var script in Scripts())
					if (script.gameObject.activeSelf)
						script.Call(message, null);
			}
			Input.scrollWheel = 0;
			Input.keysDown.Clear();
			if (nextLevel != null)
			{
				var level = nextLevel;
				nextLevel = null;
				Load(level);
			}
		}

		static void StartDue ()
		{
			foreach (var script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start", null);
			}
		}

		static List<MonoBehaviour> Scripts () => objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents(typeof(MonoBehaviour))).Cast<MonoBehaviour>().ToList();
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static bool runInBackground;

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) => Engine.nextLevel = name;

		/// <summary>
		/// The page's part: the script it would run is printed on standard output.
		/// </summary>
		public static void ExternalEval (string script) => Console.WriteLine(script);

		/// <summary>
		/// The page's part: the call it would make is printed, e.g. f("text", 7).
		/// </summary>
		public static void ExternalCall (string functionName, params object[] args)
		{
			Console.WriteLine(functionName + "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");
		}
	}

	/// <summary>
	/// Floats by key, kept in a file in the working directory, which the first use reads back.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, float> stored;

		static Dictionary<string, float> Keys => stored ??= File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => float.Parse(pair[1], CultureInfo.InvariantCulture))
			: new Dictionary<string, float>();

		public static float GetFloat (string key) => Keys.TryGetValue(key, out var value) ? value : 0;

		public static void SetFloat (string key, float value) => Keys[key] = value;

		public static void Save () => File.WriteAllLines(file, Keys.Select(pair => pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture)));

		public static void DeleteAll ()
		{
			Keys.Clear();
			File.Delete(file);
		}
	}
}
