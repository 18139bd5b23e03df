/*
 * Runs the level countdown in shared statics, sets game over at zero and draws the time while time
 * runs. Start picks 60 to 99 seconds for scene indices 2 to 6; other indices keep the previous
 * value.
 */
using UnityEngine;

public class TimeGUI : MonoBehaviour {
	
	public static float LevelTime;
	
	public GUIStyle TimeLab;
	public Rect TimeLabR;
	
	public static int RoundedTime;
	public GUIStyle Timer;
	public Rect TimerR;
	
	private float native_width = 1280;
	private float native_height = 800;

	// Use this for initialization
	void Start () {
		if (Application.loadedLevel == 2){
			LevelTime = 60;
		}
		
		if (Application.loadedLevel == 3){
			LevelTime = 70;
		}
		
		if (Application.loadedLevel == 4){
			LevelTime = 80;
		}
		
		if (Application.loadedLevel == 5){
			LevelTime = 90;
		}
		
		if (Application.loadedLevel == 6){
			LevelTime = 99;		
		}
	}
	
	// Update is called once per frame
	void Update () {
		// deltaTime scales with time scale, so the countdown stops while paused; rounding makes
		// 0.4 seconds show and act as 0, ending the game.
		LevelTime -= Time.deltaTime;
		RoundedTime = Mathf.RoundToInt(LevelTime);
		if (RoundedTime <= 0){
			GameOver.isOver = true;
		}
	}
	
	void OnGUI(){
		if (Time.timeScale != 0){
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
		
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
			
			GUI.Label(TimeLabR, "TIME", TimeLab);
			GUI.Label(TimerR, "  " + RoundedTime + "  ", Timer);
		}
	}
	
	void ScoreUpdate(){
		
	}
}
