// Stand-in for the Unity engine: the frame loop that the host runs, messages by name, destroys, scene loads,
// the physics step, contacts and mouse messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, float due, float rate)> invokes = new List<(MonoBehaviour, string, float, float)>();
		static readonly Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Component, Component)> contacts = new HashSet<(Component, Component)>();
		static GameObject hovered, pressed;
		const float Touching = 0.01f;

		internal record Shape(Component col, bool trigger, Vector3 lo, Vector3 hi, Component body);

		/// <summary>Takes a prefab out of the scene: it gets no calls until it is copied.</summary>
		public static void KeepOut(GameObject prefab) {
			objects.Remove(prefab);
			foreach (var child in prefab.transform.children)
				KeepOut(child.gameObject);
		}

		/// <summary>One frame of 0.02 s of game time times Time.timeScale.</summary>
		public static void Frame() {
			Each("Awake", m => !m.awoken && m.gameObject.activeInHierarchy && (m.awoken = true));
			Each("Start", m => !m.started && m.gameObject.activeInHierarchy && (m.started = true));
			// Every frame advances time by a fixed 0.02 s times timeScale and runs FixedUpdate
			// exactly once. In Unity, deltaTime follows real frame time and FixedUpdate may run
			// several times or not at all in a frame.
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			if (Time.timeScale > 0) {
				Each("FixedUpdate", m => m.started);
				Step();
			}
			Mouse();
			Each("Update", m => m.started);
			foreach (var call in invokes.Where(i => i.due <= Time.time).ToList()) {
				invokes.Remove(call);
				if (call.rate > 0)
					invokes.Add((call.target, call.method, call.due + call.rate, call.rate));
				Call(call.target, call.method);
			}
			foreach (var go in doomed.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
				Kill(go);
			if (Application.requested != null)
				Load();
		}

		static void Load() {
			string name = Application.requested;
			Application.requested = null;
			int index = Application.scenes.FindIndex(s => s.name == name);
			if (index < 0) {
				Debug.LogError("Scene '" + name + "' is not in the build; the scene is kept.");
				return;
			}
			foreach (var go in objects.Where(o => !Kept(o)).ToList())
				Kill(go);
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
			Application.scenes[index].build();
		}

		static bool Kept(GameObject go) => go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));

		/// <summary>A later call never puts off an earlier one.</summary>
		internal static void Destroy(GameObject go, float delay) {
			if (go && (!doomed.TryGetValue(go, out float due) || Time.time + delay < due))
				doomed[go] = Time.time + delay;
		}

		static void Kill(GameObject go) {
			doomed.Remove(go);
			go.destroyed = true;
			objects.Remove(go);
			go.transform.parent?.children.Remove(go.transform);
			foreach (var child in go.transform.children.ToList())
				Kill(child.gameObject);
		}

		internal static GameObject Copy(GameObject original, Transform parent) {
			var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
			copy.SetActive(original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (var c in original.components.Where(c => !(c is Transform))) {
				var clone = c.Copy();
				// Copies get Awake and Start at the next Frame, whereas Unity runs Awake inside
				// Instantiate. Fields are copied shallowly, so references to objects inside the
				// copied hierarchy still point at the original, where Unity would redirect them to
				// the copy.
				if (clone is MonoBehaviour mb)
					mb.awoken = mb.started = false;
				copy.Attach(clone);
			}
			foreach (var child in original.transform.children.ToList())
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		static void Each(string message, Func<MonoBehaviour, bool> due) {
			foreach (var mb in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
				if (due(mb))
					Call(mb, message);
		}

		/// <summary>Messages are found by name whatever their access; the argument goes only to a method that takes one.</summary>
		static void Call(MonoBehaviour mb, string message, object arg = null) {
			var key = (mb.GetType(), message);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || !mb || !mb.gameObject.activeInHierarchy)
				return;
			try {
				method.Invoke(mb, method.GetParameters().Length == 1 ? new[] { arg } : null);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
		}

		static void Send(GameObject go, string message, object arg = null) {
			if (go)
				foreach (var mb in go.GetComponents<MonoBehaviour>())
					Call(mb, message, arg);
		}

		static void Step() {
			float dt = Time.deltaTime;
			foreach (var rb in Bodies<Rigidbody2D>().Where(b => !b.isKinematic)) {
				// Only 2D bodies fall, at a fixed 9.81 with no gravity scale, and collisions only
				// stop downward motion, so bodies pass sideways through solid boxes. In Unity a 3D
				// Rigidbody also falls by default, and both engines push bodies apart.
				rb.velocity.y -= 9.81f * dt;
				if (rb.velocity.y < 0 && Resting(rb, true))
					rb.velocity.y = 0;
				rb.transform.position += (Vector3) rb.velocity * dt;
			}
			foreach (var rb in Bodies<Rigidbody>().Where(b => !b.isKinematic)) {
				if (rb.velocity.y < 0 && Resting(rb, false))
					rb.velocity.y = 0;
				rb.transform.position += rb.velocity * dt;
			}
			var now = new HashSet<(Component, Component)>();
			foreach (bool flat in new[] { true, false }) {
				var shapes = Shapes(flat);
				for (int i = 0; i < shapes.Count; i++)
					for (int j = i + 1; j < shapes.Count; j++)
						if (((bool) shapes[i].body || (bool) shapes[j].body) && shapes[i].body != shapes[j].body && Overlap(shapes[i], shapes[j]))
							now.Add((shapes[i].col, shapes[j].col));
			}
			foreach (var pair in now)
				Touch(pair, contacts.Contains(pair) ? "Stay" : "Enter");
			foreach (var pair in contacts.Where(p => !now.Contains(p)))
				Touch(pair, "Exit");
			contacts = now;
		}

		static List<T> Bodies<T>() where T : Component => objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).Where(b => b).ToList();

		/// <summary>Touching a solid collider whose top is below the body's centre.</summary>
		static bool Resting(Component rb, bool flat) {
			var shapes = Shapes(flat);
			return shapes.Any(m => m.body == rb && !m.trigger && shapes.Any(o => o.body != rb && !o.trigger && o.hi.y <= rb.transform.position.y && Overlap(m, o)));
		}

		/// <summary>Sent to both sides, and to the object of the body that a child's collider belongs to.</summary>
		static void Touch((Component a, Component b) pair, string phase) {
			bool flat = pair.a is Collider2D;
			bool trigger = IsTrigger(pair.a) || IsTrigger(pair.b);
			string message = (trigger ? "OnTrigger" : "OnCollision") + phase + (flat ? "2D" : "");
			foreach (var (self, other) in new[] { pair, (pair.b, pair.a) }) {
				// 3D OnCollision messages get the other Collider here, instead of the Collision
				// object Unity passes.
				object arg = flat && !trigger ? new Collision2D(other.gameObject) : other;
				Send(self.gameObject, message, arg);
				var body = Body(self, flat);
				if (body && body.gameObject != self.gameObject)
					Send(body.gameObject, message, arg);
			}
		}

		static bool IsTrigger(Component c) => c is Collider2D c2 ? c2.isTrigger : ((Collider) c).isTrigger;

		static Component Body(Component c, bool flat) {
			for (var t = c.transform; t != null; t = t.parent) {
				var body = flat ? (Component) t.gameObject.rigidbody2D : t.gameObject.rigidbody;
				if (body)
					return body;
			}
			return null;
		}

		/// <summary>The active 2D (flat) or 3D colliders as boxes; a 2D box reaches through every z.</summary>
		internal static List<Shape> Shapes(bool flat) {
			var list = new List<Shape>();
			foreach (var go in objects.Where(o => o.activeInHierarchy))
				foreach (var c in go.components) {
					Vector3 half;
					// Boxes ignore rotation and scale, unlike Unity's colliders.
					if (flat && c is Collider2D c2)
						half = new Vector3(c2.size.x / 2, c2.size.y / 2, 1e9f);
					else if (!flat && c is Collider c3)
						half = c3.size * 0.5f;
					else
						continue;
					var p = go.transform.position;
					list.Add(new Shape(c, IsTrigger(c), p - half, p + half, Body(c, flat)));
				}
			return list;
		}

		static bool Overlap(Shape a, Shape b) =>
			a.lo.x <= b.hi.x + Touching && b.lo.x <= a.hi.x + Touching && a.lo.y <= b.hi.y + Touching
			&& b.lo.y <= a.hi.y + Touching && a.lo.z <= b.hi.z + Touching && b.lo.z <= a.hi.z + Touching;

		internal static Vector3 Nearest(Shape s, Vector3 p) =>
			new Vector3(Mathf.Clamp(p.x, s.lo.x, s.hi.x), Mathf.Clamp(p.y, s.lo.y, s.hi.y), Mathf.Clamp(p.z, s.lo.z, s.hi.z));

		/// <summary>The nearest box along the ray within distance, and where the ray meets it.</summary>
		internal static (Shape shape, Vector3 point)? Cast(bool flat, Vector3 origin, Vector3 direction, float distance) {
			direction.Normalize();
			(Shape, Vector3)? best = null;
			var o = origin.N;
			var d = direction.N;
			foreach (var s in Shapes(flat)) {
				float near = 0, far = distance;
				for (int i = 0; i < 3 && near <= far; i++) {
					if (MathF.Abs(d[i]) < 1e-9f) {
						if (o[i] < s.lo.N[i] || o[i] > s.hi.N[i])
							far = -1;
						continue;
					}
					float t1 = (s.lo.N[i] - o[i]) / d[i], t2 = (s.hi.N[i] - o[i]) / d[i];
					near = MathF.Max(near, MathF.Min(t1, t2));
					far = MathF.Min(far, MathF.Max(t1, t2));
				}
				if (near <= far) {
					distance = near;
					best = (s, origin + direction * near);
				}
			}
			return best;
		}

		/// <summary>The collider under the pointer gets OnMouseEnter and OnMouseExit, OnMouseDown and then OnMouseDrag.</summary>
		static void Mouse() {
			var cam = Camera.main;
			var ray = cam ? cam.ScreenPointToRay(Input.mousePosition) : new Ray();
			var under = cam ? (Cast(true, ray.origin, ray.direction, float.PositiveInfinity) ?? Cast(false, ray.origin, ray.direction, float.PositiveInfinity))?.shape.col.gameObject : null;
			if (under != hovered) {
				Send(hovered, "OnMouseExit");
				Send(under, "OnMouseEnter");
				hovered = under;
			}
			// No OnMouseUp, OnMouseOver or OnMouseUpAsButton is sent, unlike Unity.
			if (Input.GetMouseButtonDown(0))
				Send(pressed = under, "OnMouseDown");
			else if (Input.GetMouseButton(0))
				Send(pressed, "OnMouseDrag");
		}
	}
}
