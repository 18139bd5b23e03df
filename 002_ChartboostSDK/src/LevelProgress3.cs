using UnityEngine;

public class LevelProgress3 : MonoBehaviour {
	public int countZ;
	// Use this for initialization
	void Start () {
		countZ = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Once 42 kills are counted, this runs every frame, so the game stays frozen and the
		// message is resent each frame.
		if (countZ >= 42){
			Time.timeScale = 0;
			LevelComplete.isComplete = true;
			GameObject.Find("LevelCompleteGUI").SendMessage("OnGUI", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Reached by SendMessage; adds one per call with no upper bound.
	/// </summary>
	void ZombieProgress(){
		countZ++;
	}
}
