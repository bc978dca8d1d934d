// Stand-in for the Unity engine: objects, components and the scene graph, only what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }
		internal virtual bool gone => destroyed;

		// A removed object tests false and compares equal to null, as the engine's do.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.gone;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Only GameObjects are destroyed: a component passed here is ignored, whereas Unity
		/// removes it from its object.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj as GameObject, t);
		/// <summary>
		/// A component passed here throws on the cast, whereas Unity keeps that component's
		/// GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) => ((GameObject) target).kept = true;

		/// <summary>Copies a GameObject, or the object of a given component, into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var component = original as Component;
			var copy = Engine.Copy(component ? component.gameObject : (GameObject) original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return component ? copy.GetComponent(component.GetType()) : copy;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public GameObject gameObject => this;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes, and OnEnable and OnDisable are never called, unlike Unity.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T) GetComponent(typeof(T));
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>
		/// A tag that no object has gives null here, where Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool gone => gameObject.destroyed;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		internal Component Copy() => (Component) MemberwiseClone();
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);

		/// <summary>Calls the method after time seconds, then every repeatRate seconds; a rate of 0 calls it once.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.invokes.Add((this, methodName, Time.time + time, repeatRate));
	}

	/// <summary>Position is kept relative to the parent: a child moves with its parent (translation only).</summary>
	public class Transform : Component {
		Vector3 local;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			get => parent == null ? local : parent.position + local;
			set => local = parent == null ? value : value - parent.position;
		}

		public Quaternion localRotation { get => rotation; set => rotation = value; }

		public Transform parent {
			get => parentTransform;
			set {
				var p = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
			}
		}

		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 TransformPoint(float x, float y, float z) => position + rotation * new Vector3(x * localScale.x, y * localScale.y, z * localScale.z);
		public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position, worldUp);
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		public void Translate(Vector3 translation) => position += rotation * translation;
	}
}
