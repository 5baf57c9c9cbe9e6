using UnityEngine;

public class Test : MonoBehaviour {

	// Use this for initialization
	float Speed;
	void Start () {
		Speed = 10;
	}
	
	// Update is called once per frame
	void Update () {
		// Moves by the input axes at ten units per second, outside physics.
		transform.Translate(Input.GetAxis ("Horizontal")*Speed * Time.deltaTime, Input.GetAxis ("Vertical")*Speed * Time.deltaTime, 0);
	
	}
}
