using UnityEngine;
using Assets.LanmeMex.Game;
using Xunit;

// The scene is one for the whole process, so tests run one at a time, each on an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	protected Scene()
	{
		Application.LoadLevel("Empty");
		if (TextureManager.Instance != null)
			Object.Destroy(TextureManager.Instance.gameObject);
		GameObject fade = GameObject.Find("AutoFade");
		if (fade != null)
			Object.Destroy(fade);
		Input.axes.Clear();
		Input.keys.Clear();
	}

	protected static void Frames(int count, float deltaTime = .02f)
	{
		for (int i = 0; i < count; i++)
			Application.RunFrame(deltaTime);
	}
}
