/*
 * Draws the zoom and fire buttons scaled from a 1280x800 layout, ignoring their click results;
 * both vanish while time scale is 0, as during pause.
 */
using UnityEngine;

public class PlayerGUIScript : MonoBehaviour {
	
	private GunHanddle gunHanddle;
	public bool zoomToggle;
	
	public GUIStyle Zoom;
	public Rect ZoomR;
	
	public GUIStyle Fire;
	public Rect FireR;
	
	private float native_width = 1280;
	private float native_height = 800;


	// Use this for initialization
	void Start () {
		zoomToggle = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI(){
		if (Time.timeScale != 0){
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
		
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
			GUI.depth = -50;
			
			GUI.Button(ZoomR, string.Empty, Zoom);
			
			GUI.Button(FireR, string.Empty, Fire);
		}
	}
}
