/*
 * Draws the game-over panel once other code sets the static isOver flag, and freezes time while it
 * is shown. Start clears the flag on each scene load. Restart reloads the current scene, and Main
 * Menu shows a Unity Ads video before loading MainMenu. Both buttons first set the time scale back
 * to 1, so the next scene does not start paused.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GameOver : MonoBehaviour {
	public GUIStyle gOver_back;
	public Rect gOver_backR;
	public GUIStyle gOver_Pan;
	public Rect gOver_PanR;
	public GUIStyle gOver_btn;
	public Rect gOver_btnR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;

	private int load;
	public bool adToggle;

	private float native_width = 1280f;
	private float native_height = 800f;

	public static bool isOver = false;

	void Start() {
		Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
		isOver = false;
		load = 1;
		adToggle = true;
	}

	void Update() {
		if (isOver) {
			Time.timeScale = 0f;
		}
	}

	void OnGUI() {
		GUI.depth = -1000;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1f));

		if (isOver) {
			// adToggle is cleared after the first show. The interstitial therefore appears at most
			// once per scene load, even though OnGUI runs several times per frame.
			if (adToggle && HZInterstitialAd.isAvailable("default")) {
				HZInterstitialAd.show("default");
				adToggle = false;
			}
			if (load == 1) {
				load = 2;
			}
			Time.timeScale = 0f;
			GUI.Box(gOver_backR, "Game Over", gOver_back);
			GUI.Box(gOver_PanR, string.Empty, gOver_Pan);
			GUI.Button(gOver_btnR, string.Empty, gOver_btn);

			if (GUI.Button(restartR, string.Empty, restart)) {
				Time.timeScale = 1f;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(MainMenuR, string.Empty, MainMenu)) {
				Advertisement.Show("defaultZone", null);
				Time.timeScale = 1f;
				Application.LoadLevel("MainMenu");
			}
		}
	}
}
