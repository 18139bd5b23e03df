/*
 * Shows the level-select screen, where level 1 is always open and levels 2 to 5 unlock from the
 * stored "LevelUnlocked" count. Each open level loads the scene named by its number. A locked
 * level draws a locked-style button whose click does nothing, and Back returns to MainMenu.
 */
using UnityEngine;

public class SelectLevelsGUI : MonoBehaviour {
	
	public AudioClip click;
	
	public GUIStyle Background;
	public Rect BackgroundR;
	
	public GUIStyle Levels;
	public Rect LevelsR;

	public GUIStyle Level01;
	public Rect Level01R;
	
	public GUIStyle Level02L;
	public Rect Level02LR;
	public GUIStyle Level02;
	public Rect Level02R;
	
	public GUIStyle Level03L;
	public Rect Level03LR;
	public GUIStyle Level03;
	public Rect Level03R;
	
	public GUIStyle Level04L;
	public Rect Level04LR;
	public GUIStyle Level04;
	public Rect Level04R;
	
	public GUIStyle Level05L;
	public Rect Level05LR;
	public GUIStyle Level05;
	public Rect Level05R;
	
	public GUIStyle label;
	public Rect labelR;
	public GUIStyle label02;
	public Rect label02R;
	public GUIStyle label03;
	public Rect label03R;
	public GUIStyle label04;
	public Rect label04R;
	public GUIStyle label05;
	public Rect label05R;
	
	public GUIStyle Back;
	public Rect BackR;
	
	public int UnlockedLevels;
	
	public bool isLevel2;
	public bool isLevel3;
	public bool isLevel4;
	public bool isLevel5;
	
	private float native_width = 1280;
	private float native_height = 800;
	

	void Start () {
		// Time scale persists across scene loads, so a scene left paused would stay frozen here
		// without this.
		Time.timeScale = 1;
		// A missing key reads as 0, which leaves only level 1 open.
		UnlockedLevels = PlayerPrefs.GetInt("LevelUnlocked");
		
		// Level k opens when the count is at least k+1, so a count of 4 opens levels 2 and 3 and
		// locks 4 and 5. Each later block also sets the lower flags, and each < check clears only
		// its own flag, so the flags always stay in order.
		if (UnlockedLevels >= 3){
			isLevel2 = true;
		}
		if (UnlockedLevels < 3){
			isLevel2 = false;
		}
		
		if (UnlockedLevels >= 4){
			isLevel3 = true;
			isLevel2 = true;
		}
		if (UnlockedLevels < 4){
			isLevel3 = false;
		}
		
		if (UnlockedLevels >= 5){
			isLevel3 = true;
			isLevel2 = true;
			isLevel4 = true;
		}
		if (UnlockedLevels < 5){
			isLevel4 = false;
		}
		
		if (UnlockedLevels >= 6){
			isLevel3 = true;
			isLevel2 = true;
			isLevel4 = true;
			isLevel5 = true;
		}
		if (UnlockedLevels < 6){
			isLevel5 = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Logs the stored count every frame.
		print (PlayerPrefs.GetInt("LevelUnlocked"));
	}
	
	void OnGUI(){
		// Screen size divided by the 1280x800 design size gives the GUI scale, so a 640x400 screen
		// gives 0.5.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
	
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		GUI.Box(BackgroundR, string.Empty, Background);
		GUI.Box(LevelsR, string.Empty, Levels);
		
		if (GUI.Button(BackR, string.Empty, Back)){
			Application.LoadLevel("MainMenu");
		
		}
		
		
		
		if (GUI.Button(Level01R, string.Empty, Level01)){
			audio.PlayOneShot(click);
			Application.LoadLevel("1");
		}
		
		if (isLevel2 == true){
			if (GUI.Button(Level02R, string.Empty, Level02)){
				audio.PlayOneShot(click);
				Application.LoadLevel("2");
			
			}
		}
		// The locked button is drawn for looks only; its click result is discarded.
		if (isLevel2 == false){
			GUI.Button(Level02LR, string.Empty, Level02L);
		}
		
		
		if (isLevel3 == true){
			if (GUI.Button(Level03R, string.Empty, Level03)){
				audio.PlayOneShot(click);
				Application.LoadLevel("3");
			
			}
		}
		if (isLevel3 == false){
			GUI.Button(Level03LR, string.Empty, Level03L);
		}
		
		
		if (isLevel4 == true){
			if (GUI.Button(Level04R, string.Empty, Level04)){
				audio.PlayOneShot(click);
				Application.LoadLevel("4");
			
			}
		}
		if (isLevel4 == false){
			GUI.Button(Level04LR, string.Empty, Level04L);
		}
		
		
		if (isLevel5 == true){
			if (GUI.Button(Level05R, string.Empty, Level05)){
				audio.PlayOneShot(click);
				Application.LoadLevel("5");
			
			}
		}
		if (isLevel5 == false){
			GUI.Button(Level05LR, string.Empty, Level05L);
		}
			
		
		// Labels are drawn after the buttons so they render on top of them.
		GUI.Label(labelR, "LEVEL 01", label);
		GUI.Label(label02R, "LEVEL 02", label02);
		GUI.Label(label03R, "LEVEL 03", label03);
		GUI.Label(label04R, "LEVEL 04", label04);
		GUI.Label(label05R, "LEVEL 05", label05);
		
	}
}
