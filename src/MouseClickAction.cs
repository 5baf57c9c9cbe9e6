/*
 * Turns a mouse drag on this object into a player jump. Pressing records the start position and
 * starts the timer. Releasing records the end position and calls SendJump, which scales the drag
 * vector by the drag speed.
 */
using UnityEngine;

public class MouseClickAction : MonoBehaviour {

	Vector3
		StartClickPos,
		EndClickPos;
	Player Player;
	public bool Down;
	/// <summary>
	/// Grows in Update while Down is true and is reset to 0 on release.
	/// </summary>
	float TimeElapsed;
	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		TimeElapsed = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Down) 
		{
		TimeElapsed += Time.deltaTime;
		}
	}

	void OnMouseDown()
	{
		Debug.Log("Click");
	   StartClickPos = Input.mousePosition;
	   Debug.Log (StartClickPos.x + " " + StartClickPos.y);
	   Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
	   TimeElapsed += Time.deltaTime;
	   Down = true;
	}

	void OnMouseUp()
	{
		Debug.Log ("ClickUp");
		EndClickPos = Input.mousePosition;
		Debug.Log (EndClickPos.x + " " + EndClickPos.y + " Time: "+ TimeElapsed);
		SendJump();
		TimeElapsed = 0;
		Down = false;
	}

	void SendJump()
	{
		float Distancia;
		float Velocidad;
		Distancia = Mathf.Sqrt(Mathf.Pow(EndClickPos.x - StartClickPos.x,2) + Mathf.Pow(EndClickPos.y - StartClickPos.y,2));
		Velocidad = Distancia/TimeElapsed;
		Debug.Log(Distancia + " "+ Velocidad);
		if ( Velocidad > 700)
			Velocidad = 700;
		// Speed is capped at 700. A drag of (300,400) over 0.5 s gives distance 500 and speed
		// 1000, capped to 700, so the force is (1400, about 1867) and the float time is 700/1200,
		// about 0.58 s.
		Player.JumpTo(((EndClickPos.x - StartClickPos.x)*Velocidad/150),((EndClickPos.y - StartClickPos.y)*Velocidad/150),Velocidad/1200);
	}
}
