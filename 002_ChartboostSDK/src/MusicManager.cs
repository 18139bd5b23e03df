using UnityEngine;

public class MusicManager : MonoBehaviour {

	public AudioClip sound;
	
	/// <summary>
	/// Runs in Awake so the clip is set before any Start can play GameMusic.
	/// </summary>
	void Awake () {
		// Throws if no object named GameMusic exists.
		GameObject.Find("GameMusic").audio.clip = sound;
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
