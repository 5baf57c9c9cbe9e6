// Stand-in for the Unity engine's drawing, plain: what src/ sets is kept to be read back, and
// nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName;
		public int sortingOrder;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Texture2D : Object
	{
	}

	public class Animator : Behaviour
	{
		Dictionary<string, int> integers = new Dictionary<string, int>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetInteger(string name, int value) { integers[name] = value; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public int GetInteger(string name) { return integers.GetValueOrDefault(name); }
		public bool GetBool(string name) { return bools.GetValueOrDefault(name); }
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Application.Live<Camera>().FirstOrDefault(); }
		}

		// A screen point lies one unit a pixel from the camera's position.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = transform.position + position, direction = transform.forward };
		}
	}
}
