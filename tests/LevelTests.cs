using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	WorldControlerScript control;

	public LevelTests()
	{
		control = Level.Build();
	}

	Player player
	{
		get { return control.ActualPlayer.GetComponent<Player>(); }
	}

	void MoveTo(float x, float y)
	{
		control.ActualPlayer.transform.position = new Vector3(x, y, 0);
	}

	static void Drag(float x, float y, int frames, float deltaTime)
	{
		GameObject click = GameObject.Find("ClickArea");
		Input.mousePosition = Vector3.zero;
		click.SendMessage("OnMouseDown");
		Frames(frames, deltaTime);
		Input.mousePosition = new Vector3(x, y, 0);
		click.SendMessage("OnMouseUp");
	}

	[Fact]
	public void PlayerStartsAtTheFirstDoorOfPathZero()
	{
		Assert.Equal(control.Doors[0].transform.position, control.ActualPlayer.transform.position);
		Assert.Equal(new Vector3(0, 0, -10), control.ActualCamera.transform.position);
		Frames(1);
		Assert.True(control.BG[0].renderer.enabled);
		Assert.False(control.BG[1].renderer.enabled || control.BG[2].renderer.enabled);
	}

	[Fact]
	public void PlayerWalksAndJumpsFromTheGroundOnly()
	{
		Rigidbody2D body = control.ActualPlayer.rigidbody2D;
		Input.axes["Horizontal"] = 1;
		Frames(1, .125f);
		Assert.Equal(1.25f, body.velocity.x);
		Input.axes["Horizontal"] = 0;
		MoveTo(30, 0);
		Input.keys.Add(KeyCode.A);
		Frames(1, .125f);
		Assert.Equal(.5f, player.TimeToStop);
		Assert.Equal(150, body.velocity.y);
		// Held on the ground, A waits out its half-second cool-down.
		for (int i = 0; i < 3; i++)
		{
			MoveTo(30, 0);
			Frames(1, .125f);
		}
		Assert.Equal(.125f, player.TimeToStop);
		Assert.Equal(0, body.gravityScale);
		Assert.Equal(150, body.velocity.y);
		// The flight ends in the air: velocity cleared, a small push down, and no jump from there.
		Frames(2, .125f);
		Assert.Equal(0, player.TimeToStop);
		Assert.Equal(new Vector2(0, -.5f), body.velocity);
		Assert.Equal(1, body.gravityScale);
		MoveTo(-2, 0);
		Frames(1, .125f);
		Assert.Equal(.1f, body.gravityScale);
	}

	[Fact]
	public void DragFlingsByItsLengthAndCapsItsSpeed()
	{
		Rigidbody2D body = control.ActualPlayer.rigidbody2D;
		Frames(1, .125f);
		Drag(0, 300, 3, .125f);
		Assert.Equal(.5f, player.TimeToStop);
		Assert.Equal(new Vector2(0, 4 * 300 * .125f), body.velocity);
		Drag(0, 300, 0, .125f);
		Assert.Equal(700f / 1200, player.TimeToStop);
		Assert.Equal(150 + 300 * 700 / 150 * .125f, body.velocity.y);
	}

	[Fact]
	public void FlightCatchesEnemiesForACombo()
	{
		GameObject first = GameObject.Find("Enemy6"), second = GameObject.Find("Enemy12");
		TextMesh text = control.Texto.GetComponent<TextMesh>();
		Input.keys.Add(KeyCode.A);
		Frames(1);
		Input.keys.Clear();
		Frames(24);
		Assert.Same(first, player.StickedTo);
		Assert.Equal("Untagged", first.tag);
		// Jumping off destroys the enemy ridden at once.
		Drag(300, 0, 24, .02f);
		Assert.True(first == null);
		Frames(20);
		Assert.Same(second, player.StickedTo);
		Assert.Equal("2 HIT", text.text);
		Frames(100);
		Assert.Equal("", text.text);
		Assert.True(second != null);
		Frames(45);
		Assert.True(second == null);
	}

	[Fact]
	public void EnemyOnFootKillsAndMuerteRespawnsOnTheNextPath()
	{
		Frames(1);
		MoveTo(GameObject.Find("Enemy6").transform.position.x, 6);
		Frames(1);
		Assert.False(control.ActualPlayer.GetComponent<BoxCollider2D>().enabled);
		Frames(3, .25f);
		Assert.NotEqual("MediumAgain", Application.loadedLevelName);
		Frames(1, .25f);
		Assert.Equal("MediumAgain", Application.loadedLevelName);

		control = Level.Build();
		Frames(1);
		MoveTo(-10, 0);
		Frames(2);
		Assert.Equal(1, control.CurrentPath);
		Assert.Equal(control.Doors[3].transform.position, control.ActualPlayer.transform.position);
	}

	[Fact]
	public void SpaceSwitchesToTheNextPathEveryTwoSeconds()
	{
		Input.keys.Add(KeyCode.Space);
		Frames(1, .5f);
		Assert.Equal(control.Doors[3].transform.position, control.ActualPlayer.transform.position);
		Assert.False(control.Paths[0].active || control.BG[0].renderer.enabled);
		Assert.True(control.Paths[1].active && control.BG[1].renderer.enabled);
		Frames(3, .5f);
		Assert.Equal(1, control.CurrentPath);
		Frames(1, .5f);
		Assert.Equal(2, control.CurrentPath);
	}

	[Fact]
	public void DoorsAdvanceTheIndexAndTheLastLoadsSplash()
	{
		Frames(1, .5f);
		MoveTo(20, 0);
		Frames(2, .5f);
		Assert.Equal(1, control.CurrentIndex);
		Assert.All(new[] { 1, 4, 7 }, i => Assert.Equal("Solved", control.Doors[i].tag));
		Assert.Equal("Door", control.Doors[2].tag);
		Frames(10, .5f);
		MoveTo(40, 0);
		Frames(2, .5f);
		Assert.Equal(2, control.CurrentIndex);
		Frames(2, .5f);
		Assert.Equal("Splash4", Application.loadedLevelName);
	}

	[Fact]
	public void FinishLoadsSplash()
	{
		Frames(1, .5f);
		MoveTo(50, 0);
		Frames(3, .5f);
		Assert.Equal("Splash4", Application.loadedLevelName);
		Assert.True(control == null);
	}

	[Fact]
	public void EscapeQuitsWhileAnimationAndTurretFollowThePlayer()
	{
		Animator anim = control.ActualPlayer.GetComponent<Animator>();
		Transform turret = GameObject.Find("Turret").transform;
		Input.axes["Horizontal"] = 1;
		Frames(2);
		Assert.Equal(1, anim.GetInteger("Dir"));
		Assert.True(anim.GetBool("Grounded"));
		Assert.True(turret.forward.x < 0);
		MoveTo(-2, 0);
		Frames(1);
		Assert.Equal(-1, anim.GetInteger("Dir"));
		Assert.True(anim.GetBool("Sticked"));
		MoveTo(30, 20);
		Frames(1);
		Assert.False(anim.GetBool("Grounded") || anim.GetBool("Sticked"));
		Assert.True(turret.forward.x > 0);
		Vector3 to = control.ActualPlayer.transform.position - turret.position;
		Assert.Equal((to * (1 / Mathf.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z))).ToString(), turret.forward.ToString());
		Assert.False(Application.quitting);
		Input.keys.Add(KeyCode.Escape);
		Frames(1);
		Assert.True(Application.quitting);
	}
}
