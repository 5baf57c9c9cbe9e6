// Stand-in for the Unity engine: levels, quitting, and the frame loop that the host runs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		public static string loadedLevelName { get; private set; }
		public static bool quitting { get; private set; }

		// Scene files are not written, so the level loaded stays empty.
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.transform.parent == null && !go.kept)
					Object.Destroy(go);
			loadedLevelName = name;
		}

		public static void Quit()
		{
			quitting = true;
		}

		internal static List<T> Live<T>() where T : Component
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
		}

		// The host's part: one frame of the given length.
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> scripts = Live<MonoBehaviour>();
			foreach (MonoBehaviour m in scripts)
				if (!m.started && m.runs)
				{
					m.started = true;
					m.Call("Start");
				}
			foreach (MonoBehaviour m in scripts)
				if (m.started && m.runs)
					m.Call("Update");
			foreach (Rigidbody2D body in Live<Rigidbody2D>())
				body.transform.position += (Vector3) body.velocity * deltaTime;

			List<BoxCollider2D> boxes = Live<BoxCollider2D>().Where(b => b.enabled).ToList();
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if ((boxes[i].rigidbody2D != null || boxes[j].rigidbody2D != null) && boxes[i].Overlaps(boxes[j]))
						now.Add((boxes[i], boxes[j]));
			foreach ((BoxCollider2D a, BoxCollider2D b) in now.Where(pair => !touching.Contains(pair)).ToList())
			{
				Contact(a, b);
				Contact(b, a);
			}
			touching = now;
		}

		static void Contact(BoxCollider2D self, BoxCollider2D other)
		{
			if (self.isTrigger || other.isTrigger)
				self.gameObject.SendMessage("OnTriggerEnter2D", other);
			else
				self.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
		}
	}
}
