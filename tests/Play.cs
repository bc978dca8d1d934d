// Plays the example's scenes through the engine stand-in's frame loop, as the host does.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play {
	public static Vector3 mouse;

	static Play() {
		// Runs once, before first use, and adds an empty Bare scene for tests that build their own
		// objects.
		Scenes.Register();
		Application.scenes.Add(("Bare", () => { }));
	}

	/// <summary>Loads the scene and runs the frame that starts it.</summary>
	public static void Load(string scene) {
		Time.timeScale = 1;
		CharacterControl.isDead = false;
		Screen.lockCursor = false;
		// The mouse starts at the screen centre, (400, 300).
		mouse = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		Application.LoadLevel(scene);
		// A load takes effect at the end of a frame, so one frame switches the scene and the
		// second runs it.
		Frames(2);
	}

	public static void Frames(int count, params KeyCode[] held) {
		for (int i = 0; i < count; i++) {
			Input.Set(held, mouse);
			Engine.Frame();
		}
	}

	/// <summary>
	/// Frames are 0.02 s each: 1.1 s becomes 55 frames.
	/// </summary>
	public static void Seconds(float seconds, params KeyCode[] held) => Frames((int) Math.Round(seconds / 0.02f), held);
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
	public static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
	public static int Count(string name) => Engine.objects.Count(o => o.name == name);
	public static void Put(string name, float x, float y) => Find(name).transform.position = new Vector3(x, y, 0);
	/// <summary>
	/// With the camera at the origin and orthographicSize 5 there are 60 pixels per unit, so world
	/// (1, 1) becomes screen (460, 360).
	/// </summary>
	public static void Aim(float x, float y) => mouse = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
	/// <summary>
	/// Z rotation in degrees, read from the object's right vector.
	/// </summary>
	public static float Angle(string name) => Mathf.Atan2(Find(name).transform.right.y, Find(name).transform.right.x) * Mathf.Rad2Deg;
}
