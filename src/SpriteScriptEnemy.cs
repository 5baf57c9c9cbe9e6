using UnityEngine;

public class SpriteScriptEnemy : MonoBehaviour {

	// Use this for initialization
	Animator Anim;
	float LastX;
	void Start () {
		LastX = 0;
		Anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// True when the enemy moved right since last frame; standing still counts as left.
		if (LastX < gameObject.transform.position.x)
			Anim.SetBool("Direcion",true);
		else
			Anim.SetBool("Direcion",false);
		LastX = gameObject.transform.position.x;
	}
}
