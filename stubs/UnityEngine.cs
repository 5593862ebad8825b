// A plain stand-in for the Unity engine: what src/Assets calls, and what the example sets.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class MonoBehaviour { public Transform transform; }

	public class GameObject {
		public Transform transform = new();
		List<MonoBehaviour> components = new();

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { transform = transform };
			components.Add(component);
			return component;
		}
		public MonoBehaviour GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
	}

	public class Transform {
		public Vector3 eulerAngles;

		// Adds the angles: exact for Core's turns, about up then forward from zero.
		public void Rotate(Vector3 a) {
			eulerAngles = new(eulerAngles.x + a.x, eulerAngles.y + a.y, eulerAngles.z + a.z);
		}
	}

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 zero = new(0, 0, 0), up = new(0, 1, 0), forward = new(0, 0, 1);
		public static Vector3 operator *(Vector3 v, float f) { return new(v.x * f, v.y * f, v.z * f); }
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Color(float r, float g, float b) {
		public static Color red = new(1, 0, 0), green = new(0, 1, 0), blue = new(0, 0, 1), cyan = new(0, 1, 1), yellow = new(1, 1, 0);
	}

	public enum TouchPhase { Began, Ended }
	public enum KeyCode { Escape }
	public record struct Touch(Vector3 position, TouchPhase phase);

	public static class Input {
		public static Touch[] touches = {};
		public static KeyCode? key;

		/// <summary>
		/// GetKey here checks the one key the driver stored, while Unity reports a key held down.
		/// </summary>
		public static bool GetKey(KeyCode k) { return key == k; }
		public static void ResetInputAxes() { key = null; }
	}

	public static class Random {
		static System.Random random = new();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public class Mesh {}
	public class Font {}
	public class Material { public Color color; }
	public class GUIText { public int fontSize; }

	public class GUITexture {
		public Rect pixelInset;

		public bool HitTest(Vector3 p) {
			Rect r = pixelInset;
			return p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
		}
	}

	public static class Screen { public static int width = 720, height = 1280; }
	public static class Time { public static float timeScale = 1; }
	public static class AudioListener { public static float volume = 1; }

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class Application {
		public static event Action quitting;
		/// <summary>
		/// Quit here only raises quitting and keeps the process running, unlike a Unity player,
		/// which closes.
		/// </summary>
		public static void Quit() { quitting?.Invoke(); }
	}

	public class GUIStyle { public Font font; public int fontSize; }
	public class GUISkin { public GUIStyle button = new(); }

	public static class GUI {
		public static GUISkin skin = new();
		public static string clicked;

		/// <summary>
		/// Button here prints the label and returns true when it equals clicked, while Unity draws
		/// it and reports real clicks.
		/// </summary>
		public static bool Button(Rect position, string label) {
			Console.WriteLine("[" + label + "]");
			return label == clicked;
		}
	}

	public static class GUILayout {
		public static bool Button(string label) { return GUI.Button(new Rect(), label); }
		public static void Window(int id, Rect rect, Action<int> function, string title) {
			Console.WriteLine(title);
			function(id);
		}
	}
}

namespace UnityScript.Lang {
	public class Array : System.Collections.ArrayList {}
}
