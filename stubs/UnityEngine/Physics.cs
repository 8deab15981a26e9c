// Stand-in for Unity's physics: colliders, rigid bodies and joints hold their settings, and
// Physics.Raycast tests a ray against the box colliders of active objects as axis-aligned boxes.
// Nothing is simulated; contacts reach the scripts as the host sends them.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (BoxCollider box in Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<BoxCollider>()))
			{
				float d = box.distance(ray);
				if (box.enabled && d >= 0 && d <= nearest)
				{
					nearest = d;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;

		public Transform transform
		{
			get { return collider.transform; }
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					if (t.GetComponent<Rigidbody>() != null)
					{
						return t.GetComponent<Rigidbody>();
					}
				}
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		// Distance along the ray to where it enters the box, or -1 when it misses or starts inside.
		internal float distance(Ray ray)
		{
			Vector3 c = transform.position + center;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 }, hi = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-6f)
				{
					if (o[i] < lo[i] || o[i] > hi[i])
					{
						return -1;
					}
					continue;
				}
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	public class WheelCollider : Collider
	{
		public float rpm;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 centerOfMass;
	}

	public class HingeJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public class Collision
	{
		public Collider collider;
	}
}
