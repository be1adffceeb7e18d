// Stands in for Unity's engine: time, input, levels, the log, saved preferences, layers, random
// numbers, the screen and resources.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
		public static int frameCount;
	}

	// The mouse and keys as Host gave them for this frame.
	public static class Input {
		public static Vector3 mousePosition;
		internal static bool down, held, up, pressed, released;
		internal static Vector3 pressPosition;
		internal static List<string> keys = new List<string>(), keysPressed = new List<string>();

		public static bool GetKeyDown(string name) {
			return keys.Contains(name);
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && down;
		}

		public static bool GetMouseButton(int button) {
			return button == 0 && held;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && up;
		}

		internal static void NextFrame() {
			down = pressed;
			up = released;
			held = (held || down) && !up;
			if (pressed)
				mousePosition = pressPosition;
			keys = keysPressed;
			keysPressed = new List<string>();
			pressed = released = false;
		}
	}

	public static class Application {
		public static string loadedLevelName = "";

		// The level loads at the end of the frame.
		public static void LoadLevel(string name) {
			Host.levelToLoad = name;
		}

		public static void Quit() {
			Host.quit = true;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.WriteLine(message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) {
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) {
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0) {
			return Get(key, defaultValue);
		}

		public static string GetString(string key, string defaultValue = "") {
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void SetFloat(string key, float value) {
			values[key] = value;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteKey(string key) {
			values.Remove(key);
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class LayerMask {
		// Unity's built-in layers at their numbers; a new name takes the next free user layer from 8 on.
		static List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };

		public static int NameToLayer(string layerName) {
			if (!layers.Contains(layerName))
				layers.Add(layerName);
			return layers.IndexOf(layerName);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class Screen {
		public static int width = 1024, height = 768;
	}

	// The game's art and sound are not in the project: a load gives a blank placeholder named after the path.
	public static class Resources {
		public static Object Load(string path, Type type) {
			Object placeholder = (Object)Activator.CreateInstance(type);
			placeholder.name = path;
			return placeholder;
		}
	}
}
