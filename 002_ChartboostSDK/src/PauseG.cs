/*
 * Draws a pause button and, while paused, a panel to resume, restart the scene or go to the main
 * menu. Nothing is drawn once game over, level complete or the quit screen is up. Pausing freezes
 * time and shows a Unity Ads video.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PauseG : MonoBehaviour 
{
	public static bool isPaused = false;
	public GUIStyle guiBox;
	public Rect guiBoxR;

	
	public GUIStyle pause_btn;
	public Rect pause_btnR;
	public GUIStyle resume;
	public Rect resumeR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	
		
	private float native_width = 1280;
	private float native_height = 800;


	void Start(){
		

		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		
		// isPaused is static and keeps its value across scene loads, so each scene starts unpaused
		// here.
		isPaused = false;
	}
	
	void OnGUI(){
		GUI.depth = -1000;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
	
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		if (GameOver.isOver == false && LevelComplete.isComplete == false && InExitGameGUI.isQuit == false){
			if (isPaused == false){
				
				if (GUI.Button(pause_btnR, string.Empty, pause_btn)){
					isPaused = true;
					Advertisement.Show("defaultZone");
					Time.timeScale = 0;
				}
				
			} else{
				Time.timeScale = 0;
				GUI.Box(guiBoxR, "Paused", guiBox);
				
				if (GUI.Button(resumeR, string.Empty, resume)){
					Time.timeScale = 1;
					isPaused = false;
				}
				
				if (GUI.Button(restartR, string.Empty, restart)){
					// Time scale persists across scene loads, so it is restored to 1 before
					// leaving.
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
				}
				
				if (GUI.Button(MainMenuR, string.Empty, MainMenu)){
					Time.timeScale = 1;
					Advertisement.Show("defaultZone");
					Application.LoadLevel("MainMenu");
				}
			}
		}
	}
}
