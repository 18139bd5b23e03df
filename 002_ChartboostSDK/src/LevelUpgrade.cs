/*
 * Keeps a wave number and a shared static counter, levScore, that other code can raise. Generate
 * compares that counter to a fixed list of thresholds. On a match it raises the wave, sends
 * SpawnPoints and then Spawn to the object named Spawner, and sets toggTime. Update counts
 * toggTime down over two seconds. OnGUI draws the wave and score labels every frame, and the
 * wave-started banner only while toggTime is set. Update also turns off the Player's
 * FPSInputController whenever GameOver.isOver or PauseG.isPaused is true.
 */
using UnityEngine;

public class LevelUpgrade : MonoBehaviour
{

	/// <summary>
	/// Static, so one value is shared by every instance and readable from other classes; OnGUI
	/// shows it times ten, so 7 displays as SCORE: 70.
	/// </summary>
	public static int levScore;
	/// <summary>
	/// Starts at 1 in Start and is changed only by Generate, which sets it from the matched
	/// threshold.
	/// </summary>
	public int wave;
	public int incr;

	/// <summary>
	/// Each style pairs with the Rect after it; the Rects are in 1280 by 800 reference pixels
	/// because OnGUI scales the GUI matrix.
	/// </summary>
	public GUIStyle WaveNum;
	public Rect WaveNumR;
	public GUIStyle WaveNew;
	public Rect WaveNewR;
	public GUIStyle Score;
	public Rect ScoreR;

	/// <summary>
	/// Seconds left on the wave-started banner; it counts down only while toggTime is true.
	/// </summary>
	float waveTimer;
	bool toggTime;

	/// <summary>
	/// Reference resolution for the layout; OnGUI divides the real screen size by these.
	/// </summary>
	private float native_width = 1280;
	private float native_height = 800;

	/// <summary>
	/// Also resets the shared static score, so loading a scene with this component starts scoring
	/// from zero.
	/// </summary>
	void Start ()
	{
		wave = 1;
		levScore = 0;
		waveTimer = 2f;
		toggTime = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		//Disable while "PAUSED" or "DIED"
		if (GameOver.isOver || PauseG.isPaused) {
			// The Player is looked up by name every frame; without an object named Player carrying
			// an FPSInputController this line throws.
			GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled = false;
		} else {
			GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled = true;
		}

		//"WAVE" start displaying
		if (toggTime) {
			// Using Time.deltaTime makes the banner last about two seconds whatever the frame
			// rate.
			waveTimer -= Time.deltaTime;
			if (waveTimer <= 0f) {
				toggTime = false;
				// Resetting here gives the next wave a full two-second banner.
				waveTimer = 2f;
			}
		}
	}

	void OnGUI ()
	{
		// Example: a 1920 by 1200 screen gives rx = 1.5 and ry = 1.5, so a Rect at x 100 draws at
		// 150.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		// Every GUI call after this is scaled, so the Rect fields keep their relative place on any
		// resolution, though a different aspect ratio stretches them.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1f));

		//"WAVE" current display
		GUI.Label (WaveNumR, "WAVE: " + wave, WaveNum);
		//"SCORE" current display
		GUI.Label (ScoreR, "SCORE: " + (levScore * 10), Score);

		//"WAVE" start display
		if (toggTime) {
			GUI.Label (WaveNewR, "WAVE " + wave + "\nstarted...", WaveNew);
		}
	}

	/// <summary>
	/// The thresholds are triangular numbers, n(n+1)/2, and a match sets wave to n + 1; for example
	/// levScore 10 = 4·5/2 gives wave 5, so each wave needs one more point than the last. Values
	/// between thresholds, and any above 190, change nothing, so wave 20 is the last.
	/// </summary>
	void Generate ()
	{
		// This list repeats the case labels below, so a threshold added to only one of them has no
		// effect.
		if (levScore == 1 || levScore == 3 || levScore == 6 || levScore == 10 || levScore == 15 || levScore == 21 || levScore == 28 || levScore == 36 || levScore == 45 || levScore == 55 || levScore == 66 || levScore == 78 || levScore == 91 || levScore == 105 || levScore == 120 || levScore == 136 || levScore == 153 || levScore == 171 || levScore == 190) {

			switch (levScore) {
			case 1:
				wave = 2;
				toggTime = true;
				// DontRequireReceiver avoids an error if Spawner lacks the method, but
				// GameObject.Find still needs an object named Spawner to exist.
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				// The new wave number is passed as the message argument, so the spawner receives 2
				// here.
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 3:
				wave = 3;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 6:
				wave = 4;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 10:
				wave = 5;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 15:
				wave = 6;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 21:
				wave = 7;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 28:
				wave = 8;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 36:
				wave = 9;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 45:
				wave = 10;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 55:
				wave = 11;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 66:
				wave = 12;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 78:
				wave = 13;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 91:
				wave = 14;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 105:
				wave = 15;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 120:
				wave = 16;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 136:
				wave = 17;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 153:
				wave = 18;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 171:
				wave = 19;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			case 190:
				wave = 20;
				toggTime = true;
				GameObject.Find ("Spawner").SendMessage ("SpawnPoints", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Spawner").SendMessage ("Spawn", wave, SendMessageOptions.DontRequireReceiver);
				break;
			}

		}
	}
}
