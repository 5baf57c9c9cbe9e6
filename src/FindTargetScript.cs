using UnityEngine;

public class FindTargetScript : MonoBehaviour {

	float RotSpeed;
	public GameObject Target;

	// Use this for initialization
	void Start () {

		// Looked up once at start; a Player-tagged object must already exist.
		Target = GameObject.FindGameObjectWithTag("Player");
		RotSpeed = 100;
	}
	
	// Update is called once per frame
	void Update () {

		transform.LookAt(Target.transform.position,Vector3.forward);

	}
}
