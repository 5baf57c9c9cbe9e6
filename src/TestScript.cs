using UnityEngine;

/// <summary>
/// Exposes one float to the inspector; Start and Update are empty.
/// </summary>
public class TestScript : MonoBehaviour {

	// Use this for initialization
	public float TestFloat;
	GameObject Player;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
