// Stand-in for the Unity engine (not part of this project): time, random numbers, stored
// preferences (kept in memory while the program runs), the global volume and the application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1;
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		/// <summary>From min up to max, max excluded.</summary>
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return values.TryGetValue (key, out object value) && value is int number ? number : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return values.TryGetValue (key, out object value) && value is string text ? text : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public static class Application
	{
		public static string loadedLevelName => Engine.SceneName (Engine.loaded);

		public static int loadedLevel => Engine.loaded;

		/// <summary>The scene is loaded at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel (string name)
		{
			int index = Engine.IndexOf (name);
			if (index < 0)
				Console.WriteLine ("Level '" + name + "' couldn't be loaded because it is not in the scene list");
			else
				LoadLevel (index);
		}

		/// <summary>There is no browser here, so the address is written out.</summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("Opening " + url);
		}
	}
}
