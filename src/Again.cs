using UnityEngine;

public class Again : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame this object lives, so the load is requested repeatedly.
		AutoFade.LoadLevel("Gameplay", .1f, 1, Color.black);
	}
}
