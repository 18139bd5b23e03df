/*
 * Ends a level after enough ZombieProgress calls, with a threshold chosen by scene index: 2 for
 * scene 2, 3 for scenes 3 and 4, 4 for scene 5 and 5 for scene 6. Once the count is met, timer
 * counts down from 2. When it reaches zero, time freezes and LevelComplete.isComplete is set.
 */
using UnityEngine;

public class LevelProgress2 : MonoBehaviour {
	private float timer;
	public int countZ;

	void Start() {
		countZ = 0;
		timer = 2f;
	}

	void Update() {
		if (Application.loadedLevel == 2 && countZ >= 2) {
			// Time.deltaTime is scaled by timeScale, so the 2-second delay runs in game time. At
			// scale 1 and 60 frames per second it expires after about 120 frames.
			timer = timer - Time.deltaTime;
			if (timer <= 0f) {
				Time.timeScale = 0f;
				LevelComplete.isComplete = true;
				GameObject.Find("LevelCompleteGUI").SendMessage("OnGUI", SendMessageOptions.DontRequireReceiver);
			}
		}
		if (Application.loadedLevel == 3 && countZ >= 3) {
			timer = timer - Time.deltaTime;
			if (timer <= 0f) {
				Time.timeScale = 0f;
				LevelComplete.isComplete = true;
				GameObject.Find("LevelCompleteGUI").SendMessage("OnGUI", SendMessageOptions.DontRequireReceiver);
			}
		}
		if (Application.loadedLevel == 4 && countZ >= 3) {
			timer = timer - Time.deltaTime;
			if (timer <= 0f) {
				Time.timeScale = 0f;
				LevelComplete.isComplete = true;
				GameObject.Find("LevelCompleteGUI").SendMessage("OnGUI", SendMessageOptions.DontRequireReceiver);
			}
		}
		if (Application.loadedLevel == 5 && countZ >= 4) {
			timer = timer - Time.deltaTime;
			if (timer <= 0f) {
				Time.timeScale = 0f;
				LevelComplete.isComplete = true;
				GameObject.Find("LevelCompleteGUI").SendMessage("OnGUI", SendMessageOptions.DontRequireReceiver);
			}
		}
		if (Application.loadedLevel == 6 && countZ >= 5) {
			timer = timer - Time.deltaTime;
			if (timer <= 0f) {
				Time.timeScale = 0f;
				LevelComplete.isComplete = true;
				GameObject.Find("LevelCompleteGUI").SendMessage("OnGUI", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	void ZombieProgress() {
		countZ++;
	}
}
