/*
 * Clicking this object fades to black and loads the scene named in Goto.
 */
using UnityEngine;

public class NextScene : MonoBehaviour {

	public string Goto;
	// Use this for initialization
	void Start () {
	
	}
	

	void OnMouseDown ()
	{
		Debug.Log("click");
		AutoFade.LoadLevel (Goto,1,1,Color.black);
	}
}
