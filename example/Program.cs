// The host's part: feeds keyboard and mouse input read from standard input, runs frames and prints what a
// player would see. Usage: dotnet run --project example -- [SCENE [OBJECT...]]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	public static void Main(string[] args) {
		// Invariant culture makes float.Parse and the printed numbers use a dot as the decimal
		// mark on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Application.LoadLevel(args.Length > 0 ? args[0] : "Title");
		// The remaining arguments name the objects to print. With none given, Show prints every
		// object.
		var names = args.Skip(1).ToHashSet();
		int frame = 1;
		Engine.Frame();
		Show(frame, names);
		var mouse = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
			int count = 1;
			// A leading number sets how many frames run with the rest of the line, so "10 Space"
			// passes Space to Input.Set in each of ten frames. Without a number, a single frame
			// runs.
			if (words.Count > 0 && int.TryParse(words[0], out int n)) {
				count = n;
				words.RemoveAt(0);
			}
			var keys = new List<KeyCode>();
			foreach (var word in words) {
				var parts = word.Split(',', '.');
				// Words are split on both comma and dot. "320,240" gives two parts and moves the
				// pointer, "Type.Method" clicks, and "12.5,3" gives three parts and is reported as
				// unknown. The letter test keeps words that start with a digit away from
				// Enum.TryParse, which also accepts numbers.
				if (char.IsLetter(word[0]) && Enum.TryParse(word, out KeyCode key))
					keys.Add(key);
				else if (word.Contains(',') && parts.Length == 2)
					mouse = new Vector3(float.Parse(parts[0]), float.Parse(parts[1]), 0);
				else if (parts.Length == 2)
					Click(parts[0], parts[1]);
				else
					Console.Error.WriteLine("Unknown input: " + word);
			}
			// Clicks on the line have already run by now. frame counts each frame run, so after
			// frame 1 a line of 3 prints frame 4, and quitting cuts the run short.
			for (int i = 0; i < count && !Application.hasQuit; i++, frame++) {
				Input.Set(keys, mouse);
				Engine.Frame();
			}
			Show(frame, names);
		}
	}

	/// <summary>A click on a UI button wired to that public method of the scene's script.</summary>
	static void Click(string type, string method) {
		// Takes the first active MonoBehaviour whose class name matches, in scene order. GetMethod
		// without flags finds only public methods, and the call passes no arguments.
		var target = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(m => m.GetType().Name == type);
		var call = target?.GetType().GetMethod(method);
		if (call == null)
			Console.Error.WriteLine("No button for " + type + "." + method);
		else
			call.Invoke(target, null);
	}

	static void Show(int frame, HashSet<string> names) {
		Console.WriteLine($"frame {frame} time {Time.time:0.00} timeScale {Time.timeScale} scene {Application.loadedLevelName} cursor {Cursor.current?.name ?? "default"} locked {Screen.lockCursor}");
		foreach (var go in Engine.objects.Where(o => names.Count == 0 || names.Contains(o.name))) {
			var t = go.transform;
			float angle = Mathf.Atan2(t.right.y, t.right.x) * Mathf.Rad2Deg;
			Console.Write($"  {go.name} {(go.activeInHierarchy ? "active" : "inactive")} pos {t.position} rot {angle:0.#} scale {t.localScale}");
			foreach (var c in go.GetComponents<Component>().Where(c => !(c is Transform)))
				Console.Write($" {c.GetType().Name}[{Values(c)}]");
			Console.WriteLine();
		}
	}

	/// <summary>Public number, flag and text values, and the Animator's parameters.</summary>
	static string Values(Component c) {
		if (c is Animator animator)
			return string.Join(" ", animator.parameters.Select(p => $"{p.Key}={Format(p.Value)}"));
		// DeclaredOnly skips members inherited from Component, such as name and tag, so only the
		// script's own fields and properties print.
		const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		var fields = c.GetType().GetFields(flags).Select(f => (f.Name, f.FieldType, Value: f.GetValue(c)));
		var properties = c.GetType().GetProperties(flags).Select(p => (p.Name, FieldType: p.PropertyType, Value: p.GetValue(c)));
		return string.Join(" ", fields.Concat(properties).Where(v => v.FieldType.IsPrimitive || v.FieldType == typeof(string)).Select(v => $"{v.Name}={Format(v.Value)}"));
	}

	/// <summary>
	/// Floats print with at most two decimals, so 0.333 prints as 0.33. Null prints as nothing.
	/// </summary>
	static string Format(object value) => value is float f ? f.ToString("0.##") : value?.ToString();
}
