/*
 * Runs the player's 2D physics each frame. It applies a horizontal force from input, probes for
 * ground and walls with linecasts to child markers, changes gravity during jumps and wall contact,
 * and tracks the enemy-stick combo. JumpTo launches only while grounded, on a wall or stuck to an
 * enemy. Hitting an enemy while TimeToStop is running sticks to it and counts a hit; any other
 * enemy hit loads MediumAgain. MouseClickAction calls JumpTo with values from a drag, and
 * PlayerAnimaScript reads the public flags.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	float Speed;
	public float Speed2;
	Transform Tierra;
	Transform Tierra2;
	Transform LadoIzq;
	Transform LadoDer;
	public bool grounded;
	public bool OnWallI;
	public bool OnWallD;
	public float TimeToStop;
	float CoolDown;
	float CDTime;
	public GameObject StickedTo;
	public float StickTime;
	public float StickCD;
	bool AfterJump;
	public bool StillAlive;
	public bool Checkpoint;
	public bool EqualGround;
	public string Message;
	public float MessageWait;
	public int EnemyComboCounter;
	// Use this for initialization
	void Start () {

		Speed = 10;
		CDTime = .5f;
		// Child transforms with these exact names must exist, because Update linecasts to them
		// every frame.
		Tierra = transform.Find("Tierra");
		Tierra2 = transform.Find ("Tierra2");
		LadoIzq = transform.Find("LadoIzq");
		LadoDer = transform.Find ("LadoDer");
		TimeToStop = 0;
		StickCD = 3;
		StillAlive = true;
		Checkpoint = false;
		Message = string.Empty;
		MessageWait = 0;
		EnemyComboCounter = 0;

	}

	void Update()
	{
		gameObject.rigidbody2D.AddForce(new Vector2(Input.GetAxis("Horizontal") * Speed,0));
		// Each probe is a linecast from the centre to a child marker that hits only the Tierra
		// layer.
		grounded = (Physics2D.Linecast (transform.position, Tierra.position, 1 << LayerMask.NameToLayer ("Tierra")));
		EqualGround = (Physics2D.Linecast(transform.position, Tierra2.position, 1 << LayerMask.NameToLayer("Tierra")));
		OnWallD  = (Physics2D.Linecast (transform.position, LadoDer.position,1<< LayerMask.NameToLayer ("Tierra")));
		OnWallI = (Physics2D.Linecast (transform.position, LadoIzq.position,1<< LayerMask.NameToLayer ("Tierra")));
		// A hit on either ground probe counts as grounded.
		if (!grounded && EqualGround)
		    grounded = true;


		if (grounded)
			{
			 rigidbody2D.gravityScale = 1;
			}
		// While TimeToStop runs after a jump, gravity is 0 and overrides the grounded setting
		// above, so the jump force carries the body without falling.
		if (TimeToStop > 0)
		{
			rigidbody2D.gravityScale = 0;
			TimeToStop -= Time.deltaTime;
		}
		else
			rigidbody2D.gravityScale = 1;

		// Wall contact overrides both with gravity 0.1, so the player slides down slowly.
		if (OnWallD || OnWallI)
		{
			rigidbody2D.gravityScale = .1f;
			Debug.Log ("WallStick");
		}

		else if (TimeToStop <= 0)
			rigidbody2D.gravityScale = 1;

			// When the float time of a jump ends, velocity is zeroed and a small downward push is
			// applied, once per jump.
			if (AfterJump)
			{
				if (TimeToStop <= 0)
				{
					rigidbody2D.velocity = Vector3.zero;
					rigidbody2D.AddForce(new Vector2(0,-4));
					AfterJump = false;
				}
			}

		// The A key jumps with the default force (1200,1200) and a 0.5 s float, at most once per
		// 0.5 s cooldown.
		if (Input.GetKey (KeyCode.A) && CoolDown <= 0)
		{
		 Debug.Log ("Salta");
		 CoolDown = CDTime;
		 JumpTo();
		}

		// While stuck, the player snaps to the enemy each frame. StickTime starts at StickCD (3
		// s), and the enemy is destroyed when it reaches 0.
		if (StickedTo != null && StickTime > 0  )
		{
			transform.position = StickedTo.transform.position;
			StickTime -= Time.deltaTime;
			if (StickTime <= 0)
			 Destroy(StickedTo.gameObject);
			Debug.Log(StickTime);
		}

		// The message shows from the second hit on: a counter of 3 gives "3 HIT".
		if (EnemyComboCounter <= 1)
			Message = string.Empty;
		else
		   Message = EnemyComboCounter +" HIT";
	
		// Each stick resets MessageWait to 2 s; if no new hit comes before it runs out, the combo
		// drops to 0.
		if (MessageWait > 0)
		 MessageWait -= Time.deltaTime;
		else
			EnemyComboCounter = 0;

		if (CoolDown > 0)
			CoolDown -= Time.deltaTime;

	}

	/// <summary>
	/// Launches only when stuck, grounded or on a wall, destroying the stuck enemy first. TTS sets
	/// how long gravity stays at 0.
	/// </summary>
	public void JumpTo(float X = 1200, float Y = 1200, float TTS = .5f)
	{
		if (StickedTo != null || grounded ||OnWallD || OnWallI)
		{
			if (StickedTo != null)
				Destroy(StickedTo.gameObject);	
			TimeToStop = TTS;
			gameObject.rigidbody2D.AddForce(new Vector2(X,Y));
			AfterJump = true;
		} 

	}

	public void OnCollisionEnter2D(Collision2D coli)
	{
		// Retagging the enemy as Untagged keeps later collisions with it from counting as another
		// hit or a death.
		if (coli.gameObject.tag == "Enemy" && TimeToStop >0)
		{
			EnemyComboCounter++;
			MessageWait = 2;
			coli.gameObject.tag = "Untagged";
			StickedTo = coli.gameObject;
			StickTime = StickCD;
			Debug.Log ("StickEnemy");
		}
		else if (coli.gameObject.tag == "Enemy")
		{
			Debug.Log ("Muerto");
			rigidbody2D.AddForce(new Vector2(3000,3000));
			GetComponent<BoxCollider2D>().enabled = false;
			AutoFade.LoadLevel("MediumAgain",1,0,Color.black);
		}

		// Touching a Muerte-tagged object only clears StillAlive.
		if (coli.gameObject.tag == "Muerte")
		{
			StillAlive = false;
		}
	}

	public void OnTriggerEnter2D(Collider2D coli)
	{
		// Retagging the door as Respawn means each door sets the checkpoint only once.
		if(coli.gameObject.tag == "Door")
		{
			coli.gameObject.tag = "Respawn";
			Debug.Log ("Puertazo");
			Checkpoint = true;
		}

		if(coli.gameObject.tag == "Finish")
		{
			AutoFade.LoadLevel("Splash4",1,1,Color.black);
		}
	}

}
