/*
 * Holds the level score in a static shared with other scripts, resets it on Start and draws it
 * scaled from 1280x800 while time runs.
 */
using UnityEngine;

public class ScoreGUI : MonoBehaviour {

	public static int LevelScore;
	
	public GUIStyle ScoreLab;
	public Rect ScoreLabR;
	
	public GUIStyle Score;
	public Rect ScoreR;
	
	private float native_width = 1280;
	private float native_height = 800;

	// Use this for initialization
	void Start () {
		LevelScore = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI(){
		if (Time.timeScale != 0){
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
		
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
			
			GUI.Label(ScoreLabR, "Score", ScoreLab);
			GUI.Label(ScoreR, "  " + LevelScore + "  ", Score);
		}
	}
	
	/// <summary>
	/// Each kill message adds 50 points.
	/// </summary>
	void ScoreUpdate(){
		LevelScore += 50;
	}
	
	/// <summary>
	/// Adds 10 points per remaining second; 23 seconds left gives 230.
	/// </summary>
	void LevelCompleteUpdate(int RemainingTime){
		LevelScore += (RemainingTime * 10);
	}
}
