// Stand-in for the Unity engine's static services (time, input, application, screen, immediate GUI,
// random numbers, logging), driven by the host through Loop. Not Unity's code.
using System;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		/// <summary>
		/// Here it advances only by the host's frame steps, while Unity's realtimeSinceStartup
		/// follows the wall clock.
		/// </summary>
		public static float realtimeSinceStartup { get; private set; }

		internal static void Reset() { deltaTime = time = realtimeSinceStartup = 0; }
		internal static void Advance(float seconds) { deltaTime = seconds; time += seconds; realtimeSinceStartup += seconds; }
	}

	public static class Input
	{
		static bool tapped, held, released;
		static KeyCode? pressed, down;

		public static Vector3 mousePosition { get; private set; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && released; }
		public static bool GetKeyDown(KeyCode key) { return down == key; }

		internal static void Reset() { tapped = held = released = false; pressed = down = null; }
		internal static void Tap(float x, float y) { mousePosition = new Vector3(x, y, 0); tapped = true; }
		internal static void Key(KeyCode key) { pressed = key; }

		// A tap is held for one frame and released the next; a key is down for one frame.
		internal static void NextFrame()
		{
			released = held && !tapped;
			held = tapped;
			tapped = false;
			down = pressed;
			pressed = null;
		}
	}

	public enum KeyCode { Escape, Menu, Home }

	public enum SystemLanguage { English, Japanese }

	public static class Application
	{
		public static int targetFrameRate;

		public static SystemLanguage systemLanguage
		{
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		public static void LoadLevel(string name) { Loop.LoadLevel(name); }
		public static void Quit() { Loop.Quit(); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 640 by 960 and writable; Unity's Screen.width and height are read-only and give
		/// the real screen size.
		/// </summary>
		public static int width = 640;
		public static int height = 960;
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) { return Loop.Pressed(text); }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) { return source.Next(min, max); }
		/// <summary>
		/// This never returns max, since NextDouble stays below 1; Unity's float Random.Range can
		/// return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine(message); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
}
