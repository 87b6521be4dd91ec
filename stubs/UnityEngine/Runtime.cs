// A stand-in of the Unity engine (not Unity itself): time, input, screen, prefs, scenes and logging.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	// Input that the host sets for one frame.
	public static class Input
	{
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static HashSet<string> buttonsDown = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static bool mouseDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		/// <summary>
		/// Only the left button (0) ever reads as held in this stub, unlike Unity, which reports
		/// the other buttons too.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseDown; }
		public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		internal static void Clear()
		{
			keysDown.Clear();
			buttonsDown.Clear();
			axes.Clear();
			mouseDown = false;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480 whatever the display, unlike Unity, which reports the real screen
		/// size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print(message == null ? "Null" : message.ToString()); }
	}

	public class AsyncOperation
	{
		internal int level;
		public float progress { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Host.pendingLevel = index; }

		public static AsyncOperation LoadLevelAsync(int index)
		{
			Host.loading = new AsyncOperation { level = index };
			return Host.loading;
		}

		public static void Quit()
		{
			Host.Print("application quit");
			Host.QuitRequested = true;
		}

		/// <summary>
		/// This stub only prints the address, while Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Host.Print("open url: " + url); }
	}

	// Kept in a plain text file, one "key<TAB>int|float<TAB>value" a line, written at each change.
	public static class PlayerPrefs
	{
		static string path = "playerprefs.txt";
		static Dictionary<string, KeyValuePair<bool, string>> values;

		public static string filePath
		{
			get { return path; }
			set { path = value; values = null; }
		}

		static Dictionary<string, KeyValuePair<bool, string>> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, KeyValuePair<bool, string>>();
					if (File.Exists(path))
					{
						foreach (var line in File.ReadAllLines(path))
						{
							var parts = line.Split('\t');
							if (parts.Length == 3)
								values[parts[0]] = new KeyValuePair<bool, string>(parts[1] == "float", parts[2]);
						}
					}
				}
				return values;
			}
		}

		static string Get(string key, bool isFloat)
		{
			KeyValuePair<bool, string> value;
			return Values.TryGetValue(key, out value) && value.Key == isFloat ? value.Value : "0";
		}

		static void Set(string key, bool isFloat, string value)
		{
			Values[key] = new KeyValuePair<bool, string>(isFloat, value);
			var lines = new List<string>();
			foreach (var pair in values)
				lines.Add(pair.Key + "\t" + (pair.Value.Key ? "float" : "int") + "\t" + pair.Value.Value);
			File.WriteAllLines(path, lines);
		}

		public static int GetInt(string key) { return int.Parse(Get(key, false), CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { return float.Parse(Get(key, true), CultureInfo.InvariantCulture); }
		public static void SetInt(string key, int value) { Set(key, false, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, true, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
	}

	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white;

		public static void DrawTexture(Rect position, Texture image)
		{
			Host.drawn.Add("drawn: " + (image == null ? "nothing" : image.Describe()) + " at " + position + " color " + color + " depth " + depth);
		}
	}
}
