using UnityEngine;

/// <summary>
/// While the renderer is off, counts down ten seconds, then shows the enemy again and rearms.
/// </summary>
public class EnemyBaseScript : MonoBehaviour {

	float Timer;
	float CDTimer;

	// Use this for initialization
	void Start () {
		CDTimer = 10;
		Timer = CDTimer;
	}
	
	// Update is called once per frame
	void Update () {
		//Si se desactiva el renderer, el enemigo se considera desactivado:
		if (!renderer.enabled) 
		{
			CDTimer = 10;
			if (Timer <= 0) 
		    {
				renderer.enabled = true;
				Timer = CDTimer;
			} 
			else
			{
				Timer-= Time.deltaTime;
			}
		}

	}
}
