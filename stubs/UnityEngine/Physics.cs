// Stand-in for the Unity engine: plain physics, no engine rebuilt. Colliders are axis-aligned boxes
// of a size around their object; bodies fall (2D only), rest on solid colliders below them and move by velocity.
using System.Linq;

namespace UnityEngine {

	public class Collider2D : Component {
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;
	}

	public class Collider : Component {
		public Vector3 size = Vector3.one;
		public bool isTrigger;
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
		public float mass = 1;
		public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * 0.02f / mass, velocity.y + force.y * 0.02f / mass);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
		public float mass = 1;
		public void AddForce(Vector3 force) => velocity += force * (0.02f / mass);
		/// <summary>
		/// The position is ignored, so no turning force results, unlike Unity.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) => AddForce(force);
	}

	public class Collision2D {
		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;
		internal Collision2D(GameObject other) { gameObject = other; }
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Vector2 point;
	}

	public struct RaycastHit {
		public Vector3 point;
		public Transform transform;
		public Rigidbody rigidbody;
	}

	public static class Physics2D {
		/// <summary>A collider of the layers in layerMask within radius of point, else null.</summary>
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			(Collider2D) Engine.Shapes(true).FirstOrDefault(s => (layerMask & 1 << s.col.gameObject.layer) != 0
				&& ((Vector3) point - Engine.Nearest(s, point)).magnitude <= radius)?.col;

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) {
			var hit = Engine.Cast(true, origin, direction, distance);
			return hit == null ? new RaycastHit2D() : new RaycastHit2D { collider = (Collider2D) hit.Value.shape.col, point = hit.Value.point };
		}
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			var hit = Engine.Cast(false, ray.origin, ray.direction, float.PositiveInfinity);
			hitInfo = hit == null ? new RaycastHit() : new RaycastHit { point = hit.Value.point, transform = hit.Value.shape.col.transform, rigidbody = (Rigidbody) hit.Value.shape.body };
			return hit != null;
		}
	}
}
