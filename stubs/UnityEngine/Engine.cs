// Stand-in for the Unity engine (not part of this project): the engine's own side, which the
// program that hosts the scripts drives. It holds the scene list, builds and starts a scene, and
// runs frames of one fixed length with the timers of Invoke and coroutines on game time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameLength = 0.02f;

		class Timer
		{
			public MonoBehaviour owner;
			public string name;
			public double at;
			public float repeat;
			public Action action;
		}

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		static readonly List<Timer> timers = new List<Timer> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static double time;
		internal static bool building;
		internal static int loaded;
		internal static int? pending;

		/// <summary>The objects of the loaded scene.</summary>
		public static IEnumerable<GameObject> Objects => objects;

		/// <summary>What PlayerPrefs holds.</summary>
		public static IEnumerable<KeyValuePair<string, object>> StoredPrefs => PlayerPrefs.values;

		/// <summary>Adds a scene to the end of the list, or replaces the one of that name.</summary>
		public static void AddScene (string name, Action build)
		{
			int index = IndexOf (name);
			if (index < 0)
				scenes.Add ((name, build));
			else
				scenes [index] = (name, build);
		}

		internal static int IndexOf (string name)
		{
			return scenes.FindIndex (s => s.name == name);
		}

		internal static string SceneName (int index)
		{
			return scenes [index].name;
		}

		/// <summary>An object kept outside the scene, which only Instantiate copies into it.</summary>
		public static GameObject Prefab (string name)
		{
			GameObject prefab = new GameObject (name);
			objects.Remove (prefab);
			return prefab;
		}

		public static void LoadFirstScene ()
		{
			Load (0);
		}

		/// <summary>Runs frames of FrameLength for that many seconds.</summary>
		public static void Run (float seconds)
		{
			for (int frame = (int)Math.Round (seconds / FrameLength); frame > 0; frame--)
				Frame ();
		}

		static void Frame ()
		{
			Time.deltaTime = FrameLength * Time.timeScale;
			StartScripts ();
			foreach (Behaviour behaviour in Running ())
				if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeSelf)
					behaviour.Call ("Update");
			time += Time.deltaTime;
			foreach (Timer timer in timers.Where (t => t.at <= time).OrderBy (t => t.at).ToList ()) {
				if (!timers.Contains (timer))
					continue;
				if (timer.repeat > 0)
					timer.at += timer.repeat;
				else
					timers.Remove (timer);
				if (objects.Contains (timer.owner.gameObject))
					timer.action ();
			}
			foreach (GameObject gone in objects.Where (o => o.destroyAt <= time).ToList ())
				objects.Remove (gone);
			if (pending is int next) {
				pending = null;
				Load (next);
			}
		}

		/// <summary>The old scene's objects go; the new one is built, woken and started.</summary>
		static void Load (int index)
		{
			objects.Clear ();
			timers.Clear ();
			loaded = index;
			building = true;
			scenes [index].build ();
			building = false;
			foreach (GameObject built in objects.ToList ())
				if (built.activeSelf && !built.awake)
					built.Wake ();
			StartScripts ();
		}

		static List<Behaviour> Running ()
		{
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<Behaviour> ()).Where (b => b.enabled).ToList ();
		}

		static void StartScripts ()
		{
			foreach (Behaviour behaviour in Running ())
				if (!behaviour.started && behaviour.enabled && behaviour.gameObject.activeSelf) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
		}

		internal static void Schedule (MonoBehaviour owner, string name, float delay, float repeat, Action action)
		{
			timers.Add (new Timer { owner = owner, name = name, at = time + delay, repeat = repeat, action = action });
		}

		internal static void Cancel (MonoBehaviour owner, string name)
		{
			timers.RemoveAll (t => t.owner == owner && t.name == name);
		}
	}
}
