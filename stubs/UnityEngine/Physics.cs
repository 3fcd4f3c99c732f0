// Stands in for the Unity engine's physics: rays against colliders, and a character controller
// that stands on what lies below it and enters triggers. No walls, no rigid body simulation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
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
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;

		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		internal virtual bool Contains(Vector3 point)
		{
			return false;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// The box ignores the transform's rotation and scale; Unity's box collider turns and
		/// scales with it.
		/// </summary>
		Vector3 Min { get { return transform.position + center - size / 2; } }
		Vector3 Max { get { return transform.position + center + size / 2; } }

		// A ray that starts inside the box does not hit it, as in Unity.
		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { Min.x, Min.y, Min.z }, max = { Max.x, Max.y, Max.z };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0)
				{
					if (o[i] < min[i] || o[i] > max[i])
					{
						return false;
					}
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || near < 0 || near > maxDistance)
			{
				return false;
			}
			hitInfo.distance = near;
			hitInfo.point = ray.origin + ray.direction * near;
			hitInfo.collider = this;
			return true;
		}

		internal override bool Contains(Vector3 point)
		{
			Vector3 min = Min, max = Max;
			return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y && point.z >= min.z && point.z <= max.z;
		}
	}

	public class CharacterController : Collider
	{
		const float Height = 2;
		HashSet<Collider> triggersInside = new HashSet<Collider>();

		public bool isGrounded { get; private set; }

		// Moves, then stands on what a short ray down from the new place finds, and tells the
		// object's behaviours of each trigger its position enters.
		public void Move(Vector3 motion)
		{
			if (!enabled)
			{
				return;
			}
			Vector3 from = transform.position, to = from + motion;
			RaycastHit hit = new RaycastHit();
			isGrounded = motion.y <= 0 && Physics.Raycast(new Vector3(to.x, from.y, to.z), Vector3.down, out hit, from.y - to.y + Height / 2 + 0.01f);
			if (isGrounded)
			{
				to.y = hit.point.y + Height / 2;
			}
			transform.position = to;
			foreach (Collider trigger in Physics.Colliders())
			{
				if (!trigger.isTrigger || !trigger.Contains(to))
				{
					// Leaving a trigger sends no OnTriggerExit here, unlike Unity.
					triggersInside.Remove(trigger);
				}
				else if (triggersInside.Add(trigger))
				{
					// Only the controller's behaviours get OnTriggerEnter; in Unity the trigger's
					// object gets it too.
					foreach (Component c in gameObject.components.ToArray())
					{
						if (c is MonoBehaviour)
						{
							PlayerLoop.Send(c, "OnTriggerEnter", trigger);
						}
					}
				}
			}
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public static class Physics
	{
		internal static IEnumerable<Collider> Colliders()
		{
			foreach (GameObject o in PlayerLoop.objects.ToArray())
			{
				foreach (Component c in o.components)
				{
					if (c is Collider collider && collider.enabled && o.activeInHierarchy)
					{
						yield return collider;
					}
				}
			}
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			RaycastHit hit;
			return Raycast(origin, direction, out hit, maxDistance);
		}

		// The nearest hit among the scene's solid colliders.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in Colliders())
			{
				RaycastHit hit;
				// Trigger colliders are skipped; Unity's Physics.Raycast hits triggers by default.
				if (!c.isTrigger && c.Raycast(new Ray(origin, direction), out hit, maxDistance) && (!found || hit.distance < hitInfo.distance))
				{
					hitInfo = hit;
					found = true;
				}
			}
			return found;
		}
	}
}
