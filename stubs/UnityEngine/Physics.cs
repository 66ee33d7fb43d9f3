// Stand-in for the Unity engine: physics on axis-aligned boxes (colliders, rigid bodies, overlap and box casts).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Queries see only BoxColliders, as axis-aligned boxes centred on the transform and scaled by
	/// lossyScale. Rotation is ignored, with no centre offset, unlike Unity, and BoxCast and
	/// BoxCastAll ignore their orientation argument.
	/// </summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal Vector3 Center => transform.position;
		internal Vector3 Half { get { var s = Vector3.Scale(size, transform.lossyScale) / 2f; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
		internal bool Overlaps(BoxCollider o)
		{
			Vector3 d = Center - o.Center, h = Half + o.Half;
			return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
		}
		internal Vector3 Closest(Vector3 p)
		{
			Vector3 lo = Center - Half, hi = Center + Half;
			return new Vector3(Mathf.Clamp(p.x, lo.x, hi.x), Mathf.Clamp(p.y, lo.y, hi.y), Mathf.Clamp(p.z, lo.z, hi.z));
		}
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic;
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { if (!isKinematic) velocity += Change(force, mode); }
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { if (!isKinematic) angularVelocity += Change(torque, mode); }
		// Mass 1: Force and Acceleration act over the frame, Impulse and VelocityChange at once.
		static Vector3 Change(Vector3 f, ForceMode m) => m == ForceMode.Force || m == ForceMode.Acceleration ? f * Time.deltaTime : f;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		static IEnumerable<BoxCollider> All(int mask) => StandIn.Colliders().Where(c => (mask >> c.gameObject.layer & 1) != 0);

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1) =>
			All(layerMask).Where(c => (c.Closest(position) - position).sqrMagnitude <= radius * radius).ToArray<Collider>();

		/// <summary>The nearest box hit along the sweep; boxes overlapping at the start are not reported.</summary>
		public static bool BoxCast(Vector3 center, Vector3 halfExtents, Vector3 direction, out RaycastHit hitInfo, Quaternion orientation, float maxDistance, int layerMask)
		{
			var hits = Cast(center, halfExtents, direction, maxDistance, layerMask).Where(h => !h.inside).Select(h => h.hit).OrderBy(h => h.distance).ToArray();
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		/// <summary>Every box hit along the sweep; those overlapping at the start have distance 0 and point zero.</summary>
		public static RaycastHit[] BoxCastAll(Vector3 center, Vector3 halfExtents, Vector3 direction, Quaternion orientation, float maxDistance, int layerMask) =>
			Cast(center, halfExtents, direction, maxDistance, layerMask).Select(h => h.hit).ToArray();

		static IEnumerable<(RaycastHit hit, bool inside)> Cast(Vector3 o, Vector3 half, Vector3 dir, float max, int mask)
		{
			dir = dir.normalized;
			foreach (var c in All(mask).ToArray())
			{
				Vector3 lo = c.Center - c.Half - half, hi = c.Center + c.Half + half;
				float t0 = float.NegativeInfinity, t1 = float.PositiveInfinity;
				bool miss = false;
				for (int i = 0; i < 3; i++)
				{
					if (Math.Abs(dir[i]) < 1e-6f) { miss |= o[i] < lo[i] || o[i] > hi[i]; continue; }
					float a = (lo[i] - o[i]) / dir[i], b = (hi[i] - o[i]) / dir[i];
					t0 = Math.Max(t0, Math.Min(a, b)); t1 = Math.Min(t1, Math.Max(a, b));
				}
				if (miss || t0 > t1 || t1 < 0 || t0 > max) continue;
				bool inside = t0 <= 0;
				yield return (new RaycastHit { collider = c, point = inside ? Vector3.zero : c.Closest(o + dir * t0), distance = inside ? 0 : t0 }, inside);
			}
		}
	}
}
