/*
 * Draws the main menu and handles its buttons: New Game loads EnemySelect, and the music pair
 * stops or restarts the GameMusic object's audio. The sound pair flips the stored "Sound" setting
 * (1 muted, 0 on), and the last two buttons open a store page or Help. Escape records the scene
 * index under "loaded" and loads ExitGame. Start resets time scale and starts the Heyzap
 * interstitial fetch.
 */
using UnityEngine;

public class MainMenuGUI : MonoBehaviour {
	private GameObject admob;
	public AudioClip sound;
	public GUIStyle MusicOff;
	public Rect MusicOffR;
	public GUIStyle SoundOff;
	public Rect SoundOffR;
	public GUIStyle Quit;
	public Rect QuitR;
	public GUIStyle yes;
	public Rect yesR;
	public GUIStyle no;
	public Rect noR;
	public GUIStyle Background;
	public Rect BackgroundR;
	public GUIStyle NewGame;
	public Rect NewGameR;
	public GUIStyle Music;
	public Rect MusicR;
	public GUIStyle Sound;
	public Rect SoundR;
	public GUIStyle MoreGames;
	public Rect MoreGamesR;
	public GUIStyle Help;
	public Rect HelpR;


	private bool isQuit;
	public bool isMusic;
	public bool adToggle;
	
	private int isSound;
	
	
	private float native_width = 1280;
	private float native_height = 800;

	void Start(){
		Time.timeScale = 1;
		isQuit = false;
		isMusic = true;
		adToggle = true;
		

		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch("default");
	}

	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)){
			PlayerPrefs.SetInt("loaded", Application.loadedLevel);
			Application.LoadLevel("ExitGame");
		}
	}

	void OnGUI(){
		GUI.depth = -100;
		// Layout rects are authored for 1280x800; on a 1920x1200 screen rx and ry are both 1.5, so
		// every rect is scaled by 1.5.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
	
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		GUI.Box(BackgroundR, "Main Menu", Background);
		
		if (GUI.Button(NewGameR, string.Empty, NewGame)){
			// With sound off the AudioSource is disabled so no click plays; a stored value other
			// than 0 or 1 leaves it untouched.
			if (PlayerPrefs.GetInt("Sound") == 1){
				GetComponent<AudioSource>().enabled = false;
			} else if (PlayerPrefs.GetInt("Sound") == 0){
				Debug.Log(PlayerPrefs.GetInt("Sound"));
				GetComponent<AudioSource>().enabled = true;
				audio.PlayOneShot(sound);
			}
			Application.LoadLevel("EnemySelect");
		}
		
		// isMusic is set true in Start, so the menu opens showing the Music button whatever the
		// music's actual state.
		if (isMusic == true){
			if (GUI.Button(MusicR, string.Empty, Music)){
				if (PlayerPrefs.GetInt("Sound") != 1){
					audio.PlayOneShot(sound);
				}
				isMusic = false;
				GameObject.Find("GameMusic").audio.Stop();
				
			}
		}
		
		if (isMusic == false){
			if (GUI.Button(MusicOffR, string.Empty, MusicOff)){
				if (PlayerPrefs.GetInt("Sound") != 1){
					audio.PlayOneShot(sound);
				}
				GameObject.Find("GameMusic").audio.Play();
				isMusic = true;
			}
		}
		
		// Only one of the two sound buttons is drawn, chosen by the stored setting; clicking it
		// flips both the mute and the setting.
		if (PlayerPrefs.GetInt("Sound") == 1){
			if (GUI.Button(SoundOffR, string.Empty, SoundOff)){
				audio.mute = false;
				PlayerPrefs.SetInt("Sound", 0);
				Debug.Log(PlayerPrefs.GetInt("Sound"));
			}
		} else if (GUI.Button(SoundR, string.Empty, Sound)){
			audio.mute = true;
			PlayerPrefs.SetInt("Sound", 1);
			Debug.Log(PlayerPrefs.GetInt("Sound"));
		}
		
		
		
		if (GUI.Button(MoreGamesR, string.Empty, MoreGames)){
			if (PlayerPrefs.GetInt("Sound") != 1){
					audio.PlayOneShot(sound);
			}
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
			
		}
		
		if (GUI.Button(HelpR, string.Empty, Help)){
			Application.LoadLevel("Help");
		}
		
	}
	
}
