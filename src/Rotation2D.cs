using UnityEngine;

public class Rotation2D : MonoBehaviour {

	// Use this for initialization
	GameObject Cube;
	void Start () {
		// Finds the object named Cube once; Update never uses it.
		Cube = GameObject.Find("Cube");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
