/*
 * Counts calls to ZombieProgress. From the second call on, it freezes time and raises
 * LevelComplete.isComplete every frame.
 */
using UnityEngine;

public class LevelProgress : MonoBehaviour {
	public int countZ;

	void Start() {
		countZ = 0;
	}

	void Update() {
		if (countZ >= 2) {
			Time.timeScale = 0f;
			LevelComplete.isComplete = true;
			GameObject.Find("LevelCompleteGUI").SendMessage("OnGUI", SendMessageOptions.DontRequireReceiver);
		}
	}

	void ZombieProgress() {
		countZ++;
	}
}
