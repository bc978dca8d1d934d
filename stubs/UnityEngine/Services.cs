// Stand-in for the Unity engine: input, time, cameras, screen, cursor, logging, scenes and the animator.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum KeyCode { W, A, D, R, Escape, Alpha1, Alpha2, Alpha3, LeftArrow, RightArrow, UpArrow, Mouse0, Mouse1 }

	/// <summary>The host sets what is held each frame; a key is down in the frame it is held and was not before.</summary>
	public static class Input {
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; private set; }

		public static void Set(IEnumerable<KeyCode> keys, Vector3 mouse) {
			before = held;
			held = new HashSet<KeyCode>(keys);
			mousePosition = mouse;
		}

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
		public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
		public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
		public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
		public static bool anyKeyDown => held.Any(k => !before.Contains(k));

		/// <summary>-1, 0 or 1 from A/D and the arrows, with no smoothing.</summary>
		public static float GetAxis(string axisName) =>
			(GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1 : 0);
	}

	public static class Time {
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Screen {
		public const int width = 800, height = 600;
		public static bool lockCursor;
	}

	/// <summary>Orthographic, looking along +z.</summary>
	public class Camera : Component {
		public float orthographicSize = 5;
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
		float pixelsPerUnit => Screen.height / (2 * orthographicSize);

		public Vector3 WorldToScreenPoint(Vector3 p) {
			var c = transform.position;
			return new Vector3((p.x - c.x) * pixelsPerUnit + Screen.width / 2f, (p.y - c.y) * pixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}

		/// <summary>The z given is the distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			var c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / pixelsPerUnit, c.y + (p.y - Screen.height / 2f) / pixelsPerUnit, c.z + p.z);
		}

		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward);
	}

	public class Texture2D : Object {
		public Texture2D(string name) { this.name = name; }
	}

	public enum CursorMode { Auto }

	public static class Cursor {
		public static Texture2D current { get; private set; }
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => current = texture;
	}

	/// <summary>Log lines go to standard error; there is no scene view, so DrawLine logs its two ends.</summary>
	public static class Debug {
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Log("Error: " + message);
		public static void DrawLine(Vector3 start, Vector3 end) => Log("DrawLine " + start + " -> " + end);
	}

	/// <summary>The host registers scenes by name in build order; a load takes effect at the end of the frame.</summary>
	public static class Application {
		public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static bool hasQuit { get; private set; }
		internal static string requested;

		public static void LoadLevel(string name) => requested = name;
		public static void LoadLevel(int index) => requested = scenes[index].name;
		public static void Quit() => hasQuit = true;
	}

	/// <summary>Keeps the parameters it is given, for the host to show.</summary>
	public class Animator : Component {
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
	}
}
