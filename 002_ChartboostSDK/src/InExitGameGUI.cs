/*
 * Pauses the running level behind a quit prompt. Escape sets the static isQuit flag, and Update
 * ties the time scale to that flag each frame. Yes quits the application, and No clears the flag
 * so the next Update resumes time at 1.
 */
using UnityEngine;

public class InExitGameGUI : MonoBehaviour {
	public GUIStyle Quit;
	public Rect QuitR;
	public GUIStyle yes;
	public Rect yesR;
	public GUIStyle no;
	public Rect noR;
	public GUIStyle Background;
	public Rect BackgroundR;
	public GUIStyle Game01;
	public Rect Game01R;
	public GUIStyle Game02;
	public Rect Game02R;

	public static bool isQuit;
	private bool isMusic;

	private float native_width = 1280f;
	private float native_height = 800f;

	void Start() {
		isQuit = false;
		isMusic = true;
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			isQuit = true;
		}
		if (isQuit) {
			Time.timeScale = 0f;
		}
		else {
			Time.timeScale = 1f;
		}
	}

	void OnGUI() {
		// Depth -1200 draws this prompt in front of GUI with a higher depth, such as the game-over
		// panel at -1000.
		GUI.depth = -1200;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1f));

		if (isQuit) {
			Time.timeScale = 0f;
			GUI.Box(BackgroundR, string.Empty, Background);
			GUI.Label(QuitR, "Do you really want to Quit the game?", Quit);

			if (GUI.Button(yesR, string.Empty, yes)) {
				Application.Quit();
			}
			if (GUI.Button(noR, string.Empty, no)) {
				isQuit = false;
			}
		}
	}
}
