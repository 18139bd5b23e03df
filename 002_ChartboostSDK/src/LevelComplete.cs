/*
 * Shows the level-complete panel once LevelProgress or LevelProgress2 sets the static isComplete
 * flag, and freezes time while it is up. The score is recomputed on every GUI pass from
 * ScoreGUI.LevelScore plus ten points per unit of TimeGUI.RoundedTime. The buttons restart the
 * scene, return to MainMenu or advance to the next scene.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	public GUIStyle backGround;
	public Rect backGroundR;
	public GUIStyle LevelComplete_btn;
	public Rect LevelComplete_btnR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	public GUIStyle Next;
	public Rect NextR;
	public GUIStyle LevelScoreLab;
	public Rect LevelScoreLabR;
	public GUIStyle LevelScore;
	public Rect LevelScoreR;

	private int LScore;
	private int load;

	private float native_width = 1280f;
	private float native_height = 800f;

	public static bool isComplete = false;

	void Start() {
		isComplete = false;
		load = 1;
		// For example, a LevelScore of 120 with a RoundedTime of 15 gives 120 + 150 = 270.
		LScore = ScoreGUI.LevelScore + TimeGUI.RoundedTime * 10;
	}

	void Update() {
		if (isComplete) {
			Time.timeScale = 0f;
		}
	}

	void OnGUI() {
		GUI.depth = -60;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1f));

		if (isComplete) {
			if (load == 1) {
				load = 2;
			}
			GUI.Box(backGroundR, string.Empty, backGround);
			GUI.Box(LevelComplete_btnR, string.Empty, LevelComplete_btn);
			Time.timeScale = 0f;

			if (GUI.Button(restartR, string.Empty, restart)) {
				Time.timeScale = 1f;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(MainMenuR, string.Empty, MainMenu)) {
				Application.LoadLevel("MainMenu");
			}
			// Scene index 6 gets no Next button, because the index check runs first and the button
			// is then never drawn.
			if (Application.loadedLevel != 6 && GUI.Button(NextR, string.Empty, Next)) {
				Time.timeScale = 1f;
				// LevelUnlocked is raised to one past the current scene only when the stored value
				// has not already gone beyond it.
				if (Application.loadedLevel >= PlayerPrefs.GetInt("LevelUnlocked")) {
					PlayerPrefs.SetInt("LevelUnlocked", Application.loadedLevel + 1);
					Application.LoadLevel("MainMenu");
				}
				Application.LoadLevel(Application.loadedLevel + 1);
			}

			LScore = ScoreGUI.LevelScore + TimeGUI.RoundedTime * 10;
			GUI.Label(LevelScoreLabR, "Score", LevelScoreLab);
			GUI.Label(LevelScoreR, "  " + LScore + "  ", LevelScore);
		}
	}
}
