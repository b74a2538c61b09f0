// Stand-in for the Unity engine (UnityEngine): the engine's static services that src/ calls
// (Input, GUI, Screen, Camera, Physics, Application, PlayerPrefs), and Engine, the few calls
// with which the host (the example, a test) plays the Unity player's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		// Builds level n's objects when Application.LoadLevel(n) takes effect.
		public static Action<int> LevelLoader;

		// Every object goes, input and records are cleared; the screen size and the loader stay.
		public static void Reset()
		{
			Scene.Clear();
			Scene.pendingLevel = -1;
			Scene.played.Clear();
			GUI.drawn.Clear();
			GUI.skin = null;
			Input.touches.Clear();
			Input.held = Input.down = false;
			clickAt = null;
		}

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		public static void LoadLevel(int level) { Scene.Load(level); }

		static Vector2? clickAt;

		// Runs n frames. A click (GUI coordinates) is also a one-frame mouse press at that point.
		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				Input.down = Input.held && !Input.wasHeld;
				GUI.click = clickAt;
				if (clickAt.HasValue)
				{
					Input.mousePosition = new Vector3(clickAt.Value.x, Screen.height - clickAt.Value.y, 0);
					Input.down = true;
					Input.held = true;
				}
				Scene.Frame();
				Input.wasHeld = Input.held;
				if (clickAt.HasValue) Input.held = Input.wasHeld = false;
				clickAt = null;
				GUI.click = null;
			}
		}

		public static void Click(float guiX, float guiY) { clickAt = new Vector2(guiX, guiY); }

		// Clicks the centre of the button with this text that the last frame drew; false if none.
		public static bool ClickButton(string text)
		{
			foreach (GUI.Drawn d in GUI.drawn)
				if (d.kind == "Button" && d.text == text) { Click(d.rect.center.x, d.rect.center.y); return true; }
			return false;
		}

		// Mouse held at a screen point (origin bottom left) from the next frame on, until Release.
		public static void Press(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); Input.held = true; }
		public static void Release() { Input.held = Input.wasHeld = false; }

		// A one-frame tap at a screen point: pressed for one frame, then released.
		public static void Tap(float x, float y)
		{
			Press(x, y);
			Step();
			Release();
		}

		public static List<Touch> touches { get { return Input.touches; } }
		public static List<GUI.Drawn> drawn { get { return GUI.drawn; } }
		public static List<Sound> played { get { return Scene.played; } }
		public static IEnumerable<GameObject> objects { get { return Scene.objects.Where(g => g); } }

		// The store behind PlayerPrefs: a file, so that progress outlives the program.
		public static string prefsPath { get { return PlayerPrefs.path; } set { PlayerPrefs.path = value; } }
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Touch(TouchPhase phase, Vector2 position) { this.phase = phase; this.position = position; }
	}

	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static bool held, down, wasHeld;
		public static Vector3 mousePosition;
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
	}

	public static class GUI
	{
		// What one OnGUI call drew: "Label", "Box" or "Button", where, and its text or texture.
		public struct Drawn
		{
			public string kind, text;
			public Rect rect;
			public Texture image;
			public override string ToString() { return kind + " " + rect + " " + (image ? "[" + image.name + "]" : text); }
		}

		internal static readonly List<Drawn> drawn = new List<Drawn>();
		internal static Vector2? click;
		public static GUISkin skin;

		static void Draw(string kind, Rect rect, string text, Texture image)
		{
			drawn.Add(new Drawn { kind = kind, rect = rect, text = text, image = image });
		}

		public static void Label(Rect rect, string text) { Draw("Label", rect, text, null); }
		public static void Label(Rect rect, Texture image) { Draw("Label", rect, null, image); }
		public static void Box(Rect rect, string text) { Draw("Box", rect, text, null); }
		public static bool Button(Rect rect, string text)
		{
			Draw("Button", rect, text, null);
			return click.HasValue && rect.Contains(click.Value);
		}
	}

	// An orthographic camera looking along +z; orthographicSize is half the screen's height in world units.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Scene.objects)
					if (g && g.tag == "MainCamera" && g.GetComponent<Camera>()) return g.GetComponent<Camera>();
				return null;
			}
		}

		float Unit { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * Unit, c.y + (p.y - Screen.height / 2f) * Unit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / Unit + Screen.width / 2f, (p.y - c.y) / Unit + Screen.height / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Scene.Raycast(origin, direction, out hitInfo, distance);
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Scene.Raycast(ray.origin, ray.direction, out hitInfo, float.MaxValue); }
	}

	public static class Application
	{
		// Takes effect at the end of the frame: every object goes and the host's loader builds the level.
		public static void LoadLevel(int level) { Scene.pendingLevel = level; }
		public static int loadedLevel { get { return Scene.loadedLevel; } }
	}

	public static class PlayerPrefs
	{
		internal static string path;
		static Dictionary<string, int> memory = new Dictionary<string, int>();

		static Dictionary<string, int> Read()
		{
			if (path == null) return memory;
			Dictionary<string, int> d = new Dictionary<string, int>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.LastIndexOf('=');
					if (eq > 0) d[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
				}
			return d;
		}

		static void Write(Dictionary<string, int> d)
		{
			if (path != null) File.WriteAllLines(path, d.Select(e => e.Key + "=" + e.Value));
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return Read().TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value) { var d = Read(); d[key] = value; Write(d); }
		public static void DeleteKey(string key) { var d = Read(); d.Remove(key); Write(d); }
	}
}
