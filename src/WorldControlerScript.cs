/*
 * Runs a level with three parallel paths. Awake spawns the player and camera at the first door.
 * Update keeps a label near the camera and switches paths when Space is pressed or the player
 * dies. It also advances a step index shared by all paths whenever the player hits a checkpoint.
 * Restart cycles the paths 0→1→2→0 and moves the existing player to the door matching the new path
 * and the current step.
 */
using UnityEngine;

public class WorldControlerScript : MonoBehaviour {

	/// <summary>
	/// Doors is laid out path-major: door for path p at step i sits at p * DOORS_PER_PATH + i, so
	/// Doors needs at least 3 * DOORS_PER_PATH entries.
	/// </summary>
	private const int DOORS_PER_PATH = 3;
	public GameObject[] Doors;
	public GameObject[] Paths;
	public bool[] Visitados;
	public GameObject[] BG;
	public GameObject Player;
	public GameObject CameraGlob;
	public int CurrentIndex;
	public int CurrentPath;
	private int Level;
	public GameObject ActualCamera;
	public GameObject ActualPlayer;
	private float LevelCD;
	private float Timer;
	private TextMesh Text;
	public GameObject Texto;
	private float CheckpointTimer;
	private float CPCD;

	/// <summary>
	/// Awake runs before Start, so this spawn sees CurrentPath at its default of 0.
	/// </summary>
	void Awake() {
		Restart(true);
	}
	
	// Use this for initialization
	void Start () {
		CurrentIndex = 0;
		CurrentPath = 0;
		Text = Texto.GetComponent<TextMesh>();
		Text.renderer.sortingLayerName = "Tierra";
		Text.renderer.sortingOrder = 2;
		LevelCD = 2;
		CPCD = 5.0f;
		BG[0].renderer.enabled = true;
		BG[1].renderer.enabled = false;
		BG[2].renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		Texto.transform.position = new Vector3(ActualCamera.transform.position.x - 18, ActualCamera.transform.position.y + 12, -1);
		Text.text = ActualPlayer.GetComponent<Player>().Message;
		if (Input.GetKey(KeyCode.Space) && Timer <= 0) {
			// Setting Timer to LevelCD (2 seconds) means holding Space switches paths at most once
			// every two seconds.
			Timer = LevelCD;
			Restart(false);
		}
		Text.text = ActualPlayer.GetComponent<Player>().Message;
		if(LevelCD > 0) {
			Timer -= Time.deltaTime;
		}
		// Death switches to the next path at the same step rather than resetting progress.
		// StillAlive is cleared first so the switch happens once.
		if(!ActualPlayer.GetComponent<Player>().StillAlive) {
			ActualPlayer.GetComponent<Player>().StillAlive = true;
			Restart(false);
		}

		Player player = ActualPlayer.GetComponent<Player>();
		if (player.Checkpoint && CheckpointTimer <= 0f) {
			CurrentIndex++;
			Debug.LogError("Current Index: " + CurrentIndex);
			// Tags the new step's door on every path; with CurrentIndex 1 that is Doors 1, 4 and
			// 7.
			for(int i = 0; i < 3; i++) {
				Doors[i * DOORS_PER_PATH + CurrentIndex].gameObject.tag = "Solved";
			}
			player.Checkpoint = false;
			// CPCD (5 seconds) keeps one checkpoint from advancing the index again right away.
			CheckpointTimer = CPCD;
		}
		if (CheckpointTimer > 0f) {
			CheckpointTimer -= Time.deltaTime;
		}

		if(CurrentIndex >= 2) {
			AutoFade.LoadLevel("Splash4", 1f, 1f, Color.black);
		}

		if(Input.GetKey(KeyCode.Escape)) {
			Application.Quit();
		}
	}
	
	void Restart(bool StartGame) {
		if(StartGame) {
			Paths[CurrentPath].active = true;
			Level = 0;
			ActualPlayer = (GameObject) Instantiate(Player, Doors[Level].transform.position, Doors[Level].transform.rotation);
			ActualCamera = (GameObject) Instantiate(CameraGlob, new Vector3(0,0,-10), Quaternion.identity);
		} else {
			Paths[CurrentPath].active = false;
			BG[CurrentPath].renderer.enabled = false;
			CurrentPath = (CurrentPath + 1) % 3;
			Debug.Log(CurrentPath);
			// With CurrentPath 2 and CurrentIndex 1, Level = 2 * 3 + 1 = 7.
			Level = CurrentPath * DOORS_PER_PATH + CurrentIndex;
			Paths[CurrentPath].active = true;
			BG[CurrentPath].renderer.enabled = true;
			ActualPlayer.transform.position = Doors[Level].transform.position;
		}
	}
}
