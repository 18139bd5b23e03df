/*
 * Lets the player pick one of two enemies before play. Next and Previous both flip togg, and
 * Update shows only the matching model each frame. Play stores the choice under the "Enemy" key in
 * PlayerPrefs and then loads scene "1".
 */
using UnityEngine;

public class EnemySelectGUI : MonoBehaviour {
	public GameObject Lion;
	public GameObject Wolf;
	public GUIStyle Next;
	public Rect NextR;
	public GUIStyle back;
	public Rect backR;
	public GUIStyle EnemySelect;
	public Rect EnemySelectR;
	public GUIStyle Previous;
	public Rect PreviousR;
	public GUIStyle Play;
	public Rect PlayR;

	private bool togg;

	private float native_width = 1280f;
	private float native_height = 800f;

	void Start() {
		Time.timeScale = 1f;
		togg = false;
	}

	void Update() {
		if (togg) {
			Lion.SetActive(false);
			Wolf.SetActive(true);
		}
		else {
			Wolf.SetActive(false);
			Lion.SetActive(true);
		}
	}

	void OnGUI() {
		// The Rects are laid out for 1280x800. On a 1920x1200 screen rx and ry are both 1.5, so a
		// Rect at x 100 draws at 150.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1f));

		GUI.Label(EnemySelectR, "Select Target", EnemySelect);

		if (GUI.Button(backR, "Back", back)) {
			Application.LoadLevel("MainMenu");
		}
		if (GUI.Button(NextR, string.Empty, Next)) {
			togg = !togg;
		}
		if (GUI.Button(PreviousR, string.Empty, Previous)) {
			togg = !togg;
		}
		if (GUI.Button(PlayR, "PLAY", Play)) {
			// togg true (Wolf shown) saves 1, and togg false (Lion shown) saves 2.
			if (togg) {
				PlayerPrefs.SetInt("Enemy", 1);
			}
			else {
				PlayerPrefs.SetInt("Enemy", 2);
			}
			Application.LoadLevelAsync("1");
		}
	}
}
