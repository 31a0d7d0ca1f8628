// Stand-in for the Unity engine's static services (Input, Screen, Time, Application, PlayerPrefs,
// GUI) and small types: only the members the game, the example and the tests call. The host sets
// the input of a frame; GUI keeps what the last frame drew instead of drawing it.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Ended }
	public enum KeyCode { Escape }

	public struct Touch
	{
		/// <summary>Screen pixels, origin bottom-left.</summary>
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>What the host set for this frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> keysUp = new List<KeyCode>();
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	/// <summary>One frame is 1/30 s.</summary>
	public static class Time
	{
		public static float deltaTime = 1 / 30f;
		public static float timeScale = 1;
		public static int frameCount;
		public static float time => frameCount * deltaTime;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
		public static void OpenURL(string url) { System.Console.WriteLine("open " + url); }
	}

	/// <summary>Ints by key, written through to a file once the host names one.</summary>
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		/// <summary>Reads the file if it is there, and writes every change to it from now on.</summary>
		public static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if (File.Exists(path))
				foreach (string[] pair in File.ReadAllLines(path).Select(line => line.Split('=')))
					values[pair[0]] = int.Parse(pair[1]);
		}

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class GUIStyle { }
	public class GUISkin { }

	/// <summary>
	/// A Button or Toggle answers to a touch that began this frame inside its rect (GUI rects count y
	/// from the top). Labels and textures are kept in drawn; boxes, groups and skins draw nothing.
	/// </summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static readonly List<string> drawn = new List<string>();

		static bool Touched(Rect rect) => Input.touches.Any(t => t.phase == TouchPhase.Began && rect.Contains(new Vector2(t.position.x, Screen.height - t.position.y)));

		public static bool Button(Rect position, string text, GUIStyle style) => Touched(position);
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Touched(position) ? !value : value;
		public static void Label(Rect position, string text) { drawn.Add(text); }
		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(text); }
		public static void DrawTexture(Rect position, Texture image) { drawn.Add(image.name); }
		public static void Box(Rect position, Texture image) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
	}
}
