/*
 * Shows a quit confirmation over a frozen game, since OnGUI sets the time scale to zero on every
 * pass. Yes quits the application and No loads the MainMenu scene. Escape returns to the scene
 * index saved under "loaded" in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ExitGameGUI : MonoBehaviour {
	private GameObject admob;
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

	private bool isQuit;
	private bool isMusic;

	private float native_width = 1280f;
	private float native_height = 800f;

	void Start() {
		Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
		isQuit = false;
		isMusic = true;
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// GetInt returns 0 when the key was never written, so Escape then loads scene index 0.
			int loaded = PlayerPrefs.GetInt("loaded");
			Application.LoadLevel(loaded);
		}
	}

	void OnGUI() {
		Time.timeScale = 0f;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1f));

		GUI.Box(BackgroundR, string.Empty, Background);
		GUI.Label(QuitR, "Do you really want to Quit the game?", Quit);

		if (GUI.Button(yesR, string.Empty, yes)) {
			Application.Quit();
		}
		if (GUI.Button(noR, string.Empty, no)) {
			Application.LoadLevel("MainMenu");
		}
	}
}
