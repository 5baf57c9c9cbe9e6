/*
 * Walks the object sideways at a constant speed, turning around at triggers tagged ColIzq or
 * ColDer and when it bumps another Enemy.
 */
using UnityEngine;

public class EnemyWalkingScript : MonoBehaviour {

	float Speed;

	int Direction;
	// Use this for initialization
	void Start () {
		Speed = 4;
		Direction = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// Direction is always 1 or -1, so this moves 4 units per second left or right, independent
		// of frame rate.
		transform.Translate(Direction* Speed * Time.deltaTime,0,0);
	}

	public void OnTriggerEnter2D(Collider2D coli)
	{
		if (coli.gameObject.tag == "ColIzq")
			Direction = 1;
		if (coli.gameObject.tag == "ColDer")
			Direction = -1;
		Debug.Log(coli.gameObject.tag);
	}

	public void OnCollisionEnter2D (Collision2D coli)
	{
		// The else-if keeps a flip from being flipped straight back in the same call.
		if (coli.gameObject.tag == "Enemy" && Direction == 1)
		    Direction = -1;
		else if (coli.gameObject.tag == "Enemy" && Direction == -1)
			Direction = 1;
		if (coli.gameObject.tag == "Player")
			GetComponent<Rigidbody2D>().active = false;
		Debug.Log(coli.gameObject.tag);
	}
}
