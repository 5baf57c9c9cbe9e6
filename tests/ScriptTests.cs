using UnityEngine;
using Assets.LanmeMex.Game;
using Xunit;

public class ScriptTests : Scene
{
	[Fact]
	public void AgainFadesToGameplayOnce()
	{
		GameObject again = new GameObject("Again");
		again.AddComponent<Again>();
		Frames(2, .1f);
		Assert.Equal("Gameplay", Application.loadedLevelName);
		Assert.True(again == null);
		// A second load would destroy what the loaded level holds.
		GameObject inLevel = new GameObject("InLevel");
		Frames(20, .1f);
		Assert.True(inLevel != null);
		Assert.True(GameObject.Find("AutoFade") == null);
	}

	[Fact]
	public void NextSceneFadesToGotoAfterTheFadeOut()
	{
		GameObject button = new GameObject("Button");
		button.AddComponent<NextScene>().Goto = "Menu";
		button.SendMessage("OnMouseDown");
		Frames(1, .5f);
		Assert.NotEqual("Menu", Application.loadedLevelName);
		Frames(1, .5f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TextureManagerFillsItsListAndOutlivesLevels()
	{
		TextureManager textures = new GameObject("Textures").AddComponent<TextureManager>();
		Assert.False(textures.Init);
		Frames(1);
		Assert.True(textures.Init);
		Assert.Equal(34, textures.Textures.Count);
		Assert.True(textures.Textures.ContainsKey("ItemSolutionNow") && textures.Textures.ContainsKey("9"));
		Application.LoadLevel("Next");
		Assert.True(textures != null);
		TextureManager second = new GameObject("Second").AddComponent<TextureManager>();
		Assert.True(second == null);
		Assert.Same(textures, TextureManager.Instance);
	}

	[Fact]
	public void EnemyPatrolsBetweenMarkersAndStopsOnThePlayer()
	{
		GameObject enemy = Level.Box("Enemy", null, 0, 0, 1, 1);
		enemy.AddComponent<Rigidbody2D>();
		enemy.AddComponent<EnemyWalkingScript>();
		Level.Box("Right", null, 3, 0, 1, 1, true).tag = "ColDer";
		Level.Box("Left", null, -2, 0, 1, 1, true).tag = "ColIzq";
		float[] walked = new float[9];
		for (int i = 0; i < walked.Length; i++)
		{
			Frames(1, .25f);
			walked[i] = enemy.transform.position.x;
		}
		Assert.Equal(new float[] { 1, 2, 3, 2, 1, 0, -1, -2, -1 }, walked);

		Level.Box("Other", null, 1, 0, 1, 1).tag = "Enemy";
		Frames(3, .25f);
		Assert.Equal(0, enemy.transform.position.x);
		Level.Box("Hero", null, 0, 0, 3, 1).tag = "Player";
		Frames(1, .25f);
		Assert.False(enemy.active);
	}

	[Fact]
	public void HiddenEnemyShowsAgainAfterTenSeconds()
	{
		GameObject enemy = new GameObject("Enemy");
		enemy.AddComponent<Renderer>();
		enemy.AddComponent<EnemyBaseScript>();
		Frames(1);
		enemy.renderer.enabled = false;
		Frames(19, .5f);
		Assert.False(enemy.renderer.enabled);
		Frames(2, .5f);
		Assert.True(enemy.renderer.enabled);
	}

	[Fact]
	public void EnemySpriteFacesTheWayItMoves()
	{
		GameObject enemy = new GameObject("Enemy");
		Animator anim = enemy.AddComponent<Animator>();
		enemy.AddComponent<SpriteScriptEnemy>();
		enemy.transform.position = new Vector3(1, 0, 0);
		Frames(1);
		Assert.True(anim.GetBool("Direcion"));
		Frames(1);
		Assert.False(anim.GetBool("Direcion"));
	}

	[Fact]
	public void TestMovesByTheAxes()
	{
		GameObject mover = new GameObject("Mover");
		mover.AddComponent<Test>();
		Input.axes["Horizontal"] = 1;
		Input.axes["Vertical"] = -1;
		Frames(1, .5f);
		Assert.Equal(new Vector3(5, -5, 0), mover.transform.position);
	}
}
