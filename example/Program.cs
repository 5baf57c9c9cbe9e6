// The start, doing the host's part: builds the Gameplay level in code, as its scene would hold it,
// and plays it with a short fixed input, the device's part.
using System;
using UnityEngine;
using Assets.LanmeMex.Game;

public static class Level
{
	// Path p lies at height -30 p; its door for step i stands at x = 20 i on its ground.
	public static WorldControlerScript Build()
	{
		new GameObject("TextureManager").AddComponent<TextureManager>();
		int tierra = LayerMask.NameToLayer("Tierra");
		GameObject world = new GameObject("World");
		world.active = false;
		WorldControlerScript control = world.AddComponent<WorldControlerScript>();
		control.Paths = new GameObject[3];
		control.Doors = new GameObject[9];
		control.BG = new GameObject[3];
		for (int p = 0; p < 3; p++)
		{
			control.Paths[p] = new GameObject("Path" + p);
			Box("Ground" + p, control.Paths[p], 20, -30 * p - 1, 70, 1).layer = tierra;
			for (int i = 0; i < 3; i++)
			{
				control.Doors[p * 3 + i] = Box("Door" + p + i, control.Paths[p], 20 * i, -30 * p, 1, 2, true);
				if (i > 0)
					control.Doors[p * 3 + i].tag = "Door";
			}
			control.BG[p] = new GameObject("BG" + p);
			control.BG[p].AddComponent<Renderer>();
		}

		GameObject path = control.Paths[0];
		Box("Wall", path, -3, 0, 1, 3).layer = tierra;
		Box("ColIzq", path, 3, 6, 1, 3, true).tag = "ColIzq";
		Box("ColDer", path, 15, 6, 1, 3, true).tag = "ColDer";
		foreach (float x in new float[] { 6, 12 })
		{
			GameObject enemy = Box("Enemy" + x, path, x, 6, 1, 1);
			enemy.tag = "Enemy";
			enemy.AddComponent<EnemyWalkingScript>();
			enemy.AddComponent<EnemyBaseScript>();
			enemy.AddComponent<SpriteScriptEnemy>();
			enemy.AddComponent<Animator>();
			enemy.AddComponent<Renderer>();
			enemy.AddComponent<Rigidbody2D>();
		}
		Place("Turret", path, 10, 10).AddComponent<FindTargetScript>();
		Box("Muerte", path, -10, 0, 1, 1).tag = "Muerte";
		Box("Finish", path, 50, 0, 1, 2, true).tag = "Finish";
		control.Paths[1].active = false;
		control.Paths[2].active = false;

		GameObject player = Box("Player", null, 0, 0, 1, 1);
		player.active = false;
		player.tag = "Player";
		player.AddComponent<Player>();
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		player.AddComponent<PlayerAnimaScript>();
		Place("Tierra", player, -.4f, -1);
		Place("Tierra2", player, .4f, -1);
		Place("LadoIzq", player, -1, 0);
		Place("LadoDer", player, 1, 0);
		control.Player = player;
		control.CameraGlob = new GameObject("Camera");
		control.CameraGlob.active = false;
		control.CameraGlob.AddComponent<Camera>();

		Box("ClickArea", null, -100, 0, 10, 10).AddComponent<MouseClickAction>();
		control.Texto = new GameObject("Texto");
		control.Texto.AddComponent<TextMesh>();
		control.Texto.AddComponent<Renderer>();
		world.active = true;
		return control;
	}

	public static GameObject Place(string name, GameObject parent, float x, float y)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	public static GameObject Box(string name, GameObject parent, float x, float y, float width, float height, bool trigger = false)
	{
		GameObject go = Place(name, parent, x, y);
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return go;
	}
}

public static class Program
{
	static WorldControlerScript control;

	static void Main()
	{
		Application.LoadLevel("Gameplay");
		control = Level.Build();
		GameObject click = GameObject.Find("ClickArea");
		Input.axes["Horizontal"] = 1;
		Play("walk right", 5);
		Input.axes["Horizontal"] = 0;
		Input.keys.Add(KeyCode.A);
		Play("jump with A", 1);
		Input.keys.Clear();
		Play("fly", 24);
		click.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(300, 0, 0);
		Play("drag", 24);
		click.SendMessage("OnMouseUp");
		Play("fling", 20);
		Play("ride", 180);
		Input.keys.Add(KeyCode.Space);
		Play("switch path", 1);
		Input.keys.Clear();
		Input.keys.Add(KeyCode.Escape);
		while (!Application.quitting)
			Play("escape", 1);
	}

	static void Play(string step, int frames)
	{
		for (int i = 0; i < frames; i++)
			Application.RunFrame(.02f);
		Player player = control.ActualPlayer.GetComponent<Player>();
		Console.WriteLine("{0}: level {1}, path {2} index {3}, player at {4}, combo \"{5}\"", step,
			Application.loadedLevelName, control.CurrentPath, control.CurrentIndex, player.transform.position, player.Message);
	}
}
