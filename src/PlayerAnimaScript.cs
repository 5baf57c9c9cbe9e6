/*
 * Drives the Animator from the object's sideways movement and from the Player's flags. Dir comes
 * from the change in x since the previous frame, Sticked from enemy or wall contact, and Grounded
 * from the ground probe.
 */
using UnityEngine;

public class PlayerAnimaScript : MonoBehaviour {

	private Animator Anim;
	private float LastX;
	private int Dir;
	private float RefreshCD;
	float Timer;
	public Player Player;
	// Use this for initialization
	void Start () {
		Anim = GetComponent<Animator>();
		LastX = 0;
		RefreshCD = .5f;
	}
	
	// Update is called once per frame
	void Update () {
		// Looks up the Player every frame, so an object tagged Player must exist the whole time.
		Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();

		if (LastX > transform.position.x)
			Dir = -1;
		else if (LastX < transform.position.x)
			Dir = 1;
		else
			Dir = 0;


		if (Dir == 1)
			Anim.SetInteger("Dir",1);
		if (Dir == -1)
			Anim.SetInteger("Dir",-1);
		// Switching to idle (Dir 0) waits until the float time of a jump has run out.
		if(Dir == 0 && Player.TimeToStop <= 0)
			Anim.SetInteger("Dir",0);


		
		if ( Player.StickedTo != null || Player.OnWallD || Player.OnWallI)
		{
			Anim.SetBool("Sticked", true);
		}
		else
		{
			Anim.SetBool("Sticked", false);
			if ( !Player.grounded && Player.TimeToStop <= 0)
				Anim.SetBool("Grounded",false);
		}


		if (Player.grounded)
			Anim.SetBool("Grounded",true);
		
		// Both branches record the current x, so Dir always compares against the previous frame.
		if (Timer <= 0)
			LastX = transform.position.x;
		else
		{ 
			LastX = transform.position.x;
			Timer -= Time.deltaTime;
		}
	}
}
