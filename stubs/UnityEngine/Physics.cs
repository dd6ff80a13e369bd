// Stand-in for Unity's physics types (colliders, Ray, RaycastHit, Physics.Raycast, LayerMask): colliders keep their state;
// a ray is tested against the world boxes of the enabled box colliders; nothing is simulated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public Vector3 extents { get { return size * 0.5f; } set { size = value * 2f; } }
		public Bounds bounds
		{
			get
			{
				Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(center + Vector3.Scale(extents, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1))));
				return b;
			}
		}
	}

	public class MeshCollider : Collider { }

	public class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2f;
		public Vector3 center;
	}

	public class Collision { }

	public struct Ray
	{
		Vector3 m_Origin, m_Direction;
		public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }
		public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
		public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		const int DefaultRaycastLayers = ~4;

		/// <summary>Whether rays hit trigger colliders too (Unity's default: they do).</summary>
		public static bool queriesHitTriggers = true;

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			return Raycast(ray.origin, ray.direction, out hit, distance, layerMask);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { return Raycast(origin, direction, out hit, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit();
			hit.distance = float.MaxValue;
			direction = direction.normalized;
			// Only box colliders are tested, and only against their world axis-aligned bounds, so
			// a rotated box is hit as its enclosing box; Unity also hits mesh colliders and
			// character controllers and tests a box in its own rotation.
			foreach (Object o in Object.FindObjectsOfType(typeof(BoxCollider)))
			{
				BoxCollider c = (BoxCollider)o;
				if (!c.enabled || (c.isTrigger && !queriesHitTriggers) || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (HitBox(origin, direction, c.bounds, out float d) && d <= distance && d < hit.distance)
				{
					hit.distance = d;
					hit.point = origin + direction * d;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}

		static bool HitBox(Vector3 o, Vector3 d, Bounds b, out float t)
		{
			// Starting tmin at 0 makes a ray whose origin is inside a box hit that box at distance
			// 0, whereas Unity reports no hit on a collider the ray starts inside.
			float tmin = 0f, tmax = float.MaxValue;
			t = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1E-08f)
				{
					if (o[i] < b.min[i] || o[i] > b.max[i]) return false;
					continue;
				}
				float t1 = (b.min[i] - o[i]) / d[i], t2 = (b.max[i] - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tmin = Mathf.Max(tmin, t1);
				tmax = Mathf.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			t = tmin;
			return true;
		}
	}

	public struct LayerMask
	{
		static readonly List<string> s_Names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public int value;

		// project layers beyond the built-in ones get the next free user slot (8 and up) the first time they are named
		public static int NameToLayer(string layerName)
		{
			int i = s_Names.IndexOf(layerName);
			if (i >= 0) return i;
			while (s_Names.Count < 8) s_Names.Add("");
			if (s_Names.Count >= 32) return -1;
			s_Names.Add(layerName);
			return s_Names.Count - 1;
		}
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}
}
