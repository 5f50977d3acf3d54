// Stands in for the Unity engine: time, scenes, saved preferences, input, screen, random numbers
// and the immediate-mode GUI. The host feeds input and runs the frames through Engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		// The frame's step times timeScale.
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; } = -1;

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }

		public static void LoadLevel(int index) { Engine.RequestLoad(Engine.SceneName(index)); }

		public static void Quit()
		{
			Engine.Log("quit");
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url) { Engine.Log("open " + url); }
	}

	// Kept in a file: the one PLAYERPREFS names, else playerprefs.txt in the working directory.
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>();

		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			string v;
			return values.TryGetValue(key, out v) && v.StartsWith("int ") ? int.Parse(v.Substring(4), CultureInfo.InvariantCulture) : defaultValue;
		}

		public static float GetFloat(string key)
		{
			string v;
			return values.TryGetValue(key, out v) && v.StartsWith("float ") ? float.Parse(v.Substring(6), CultureInfo.InvariantCulture) : 0f;
		}

		public static void SetInt(string key, int value) { Set(key, "int " + value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetFloat(string key, float value) { Set(key, "float " + value.ToString("R", CultureInfo.InvariantCulture)); }

		static void Set(string key, string value)
		{
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(Path, lines);
		}

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(Path)) return;
			foreach (string line in File.ReadAllLines(Path))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}

		internal static IEnumerable<string> Lines()
		{
			foreach (KeyValuePair<string, string> kv in values)
				yield return kv.Key + "=" + kv.Value.Substring(kv.Value.IndexOf(' ') + 1);
		}
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	// A key is down, and a touch is there, for the one frame the host gives them.
	public static class Input
	{
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown(string name) { return keys.Contains(name); }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key.ToString().ToLowerInvariant()); }

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Screen
	{
		/// <summary>
		/// Always 1280 by 720 in this stub; Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();

		/// <summary>
		/// The upper bound is never returned, as NextDouble stays below 1; Unity's float Range can
		/// return it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }

		// The upper bound is left out.
		public static int Range(int min, int max) { return max > min ? source.Next(min, max) : min; }
	}

	public static class GUI
	{
		/// <summary>
		/// Nothing is drawn: the texture name, rect and summed pivot angle go to Engine.Drawn as
		/// one line of text.
		/// </summary>
		public static void DrawTexture(Rect position, Texture2D image)
		{
			Engine.Drawn(Engine.NameOf(image) + " at (" + Engine.Number(position.x) + ", " + Engine.Number(position.y) + ") size "
				+ Engine.Number(position.width) + "x" + Engine.Number(position.height) + " turned " + Engine.Number(GUIUtility.angle));
		}
	}

	public static class GUIUtility
	{
		internal static float angle;

		/// <summary>
		/// The pivot is ignored and only the angle is summed; Unity rotates the GUI matrix about
		/// the pivot.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUIUtility.angle += angle; }
	}
}
