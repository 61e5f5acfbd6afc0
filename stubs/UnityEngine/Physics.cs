// Stand-in for the Unity engine's physics: Rigidbody, Collider (spheres of radius 0.5), Collision and
// Physics. Bodies move by their velocity, with gravity; contacts along a body's path in a step send
// OnCollisionEnter to both objects. There is no bounce.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity;
		internal Vector3 velocity;

		/// <summary>A force in the body's own axes over one step, on a mass of 1.</summary>
		public void AddRelativeForce(Vector3 force)
		{
			velocity += transform.rotation * force * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
		internal const float Radius = 0.5f;
	}

	public class Collision
	{
		readonly Collider other;

		internal Collision(Collider other)
		{
			this.other = other;
		}

		public GameObject gameObject => other.gameObject;
		public Transform transform => other.transform;
		public Rigidbody rigidbody => other.rigidbody;
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>Every collider whose centre lies within radius + 0.5 of the position.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			var reach = radius + Collider.Radius;
			return Engine.Components<Collider>().Where(c =>
			{
				var d = c.transform.position - position;
				return Vector3.Dot(d, d) <= reach * reach;
			}).ToArray();
		}

		internal static void Reset() => touching.Clear();

		/// <summary>
		/// Moves each non-kinematic body one step. Where its path first comes within touching distance of
		/// another collider, both get OnCollisionEnter; a pair enters once while it touches.
		/// </summary>
		internal static void Step()
		{
			var colliders = Engine.Components<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			var enters = new List<(Collider, Collider)>();
			foreach (var body in Engine.Components<Rigidbody>().Where(b => !b.isKinematic))
			{
				if (body.useGravity)
					body.velocity.y -= 9.81f * Time.deltaTime;
				var from = body.transform.position;
				var to = from + body.velocity * Time.deltaTime;
				body.transform.position = to;
				var self = (Collider)body.gameObject.GetComponent(typeof(Collider));
				if (self == null)
					continue;
				Collider first = null;
				var firstT = float.MaxValue;
				foreach (var other in colliders)
				{
					if (other == self || !Reaches(from, to, other.transform.position, out var t))
						continue;
					if (touching.Contains(Pair(self, other)))
						now.Add(Pair(self, other));
					else if (t < firstT)
					{
						first = other;
						firstT = t;
					}
				}
				if (first != null && now.Add(Pair(self, first)))
					enters.Add((self, first));
			}
			touching = now;
			foreach (var (a, b) in enters)
			{
				Engine.Send(a.gameObject, "OnCollisionEnter", new Collision(b));
				Engine.Send(b.gameObject, "OnCollisionEnter", new Collision(a));
			}
		}

		static (Collider, Collider) Pair(Collider a, Collider b) => a.gameObject.id < b.gameObject.id ? (a, b) : (b, a);

		/// <summary>Whether the path from..to comes within two radii of centre, and at which fraction t.</summary>
		static bool Reaches(Vector3 from, Vector3 to, Vector3 centre, out float t)
		{
			var d = to - from;
			var f = from - centre;
			var c = Vector3.Dot(f, f) - 4 * Collider.Radius * Collider.Radius;
			t = 0;
			if (c <= 0)
				return true;
			var a = Vector3.Dot(d, d);
			var b = 2 * Vector3.Dot(f, d);
			var disc = b * b - 4 * a * c;
			if (a == 0 || disc < 0)
				return false;
			t = (-b - MathF.Sqrt(disc)) / (2 * a);
			return t >= 0 && t <= 1;
		}
	}
}
