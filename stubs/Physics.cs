// Stand-in for the Unity engine's 2D physics, plain: bodies move by their velocity, with no
// gravity and no solving of contacts; boxes report where they begin to overlap.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;

		// Mass 1: the force changes velocity over this frame.
		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;

		internal bool Overlaps(BoxCollider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
		}

		internal bool Crosses(Vector2 start, Vector2 end)
		{
			float[] from = { start.x, start.y }, d = { end.x - start.x, end.y - start.y };
			float[] centre = { transform.position.x, transform.position.y }, half = { size.x / 2, size.y / 2 };
			float enter = 0, exit = 1;
			for (int i = 0; i < 2; i++)
			{
				if (d[i] == 0)
				{
					if (Math.Abs(from[i] - centre[i]) > half[i])
						return false;
					continue;
				}
				float t1 = (centre[i] - half[i] - from[i]) / d[i], t2 = (centre[i] + half[i] - from[i]) / d[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				exit = Math.Min(exit, Math.Max(t1, t2));
			}
			return enter <= exit;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct LayerMask
	{
		static List<string> names = new List<string>();

		// Each name gets its own number, after Unity's eight built-in layers.
		public static int NameToLayer(string layerName)
		{
			if (!names.Contains(layerName))
				names.Add(layerName);
			return 8 + names.IndexOf(layerName);
		}
	}

	public static class Physics2D
	{
		public static bool Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			foreach (BoxCollider2D box in Application.Live<BoxCollider2D>())
				if (box.enabled && (layerMask & 1 << box.gameObject.layer) != 0 && box.Crosses(start, end))
					return true;
			return false;
		}
	}
}
