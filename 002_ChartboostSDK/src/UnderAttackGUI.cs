using UnityEngine;

public class UnderAttackGUI : MonoBehaviour {

	public static bool isAttack;
	
	public GUIStyle attackBox;
	public Rect attackBoxR;
	private float timer;
	
	private float native_width = 1280;
	private float native_height = 800;

	// Use this for initialization
	void Start () {
		isAttack = false;
		timer = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI(){
		GUI.depth = -30;
		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
	
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// Drawn while the flag is set; once the timer runs out the flag clears until an attack
		// raises it again.
		if (isAttack == true){
			timer -= Time.deltaTime;
			GUI.Box(attackBoxR, string.Empty, attackBox);
			if (timer <= 0){
				isAttack = false;
				timer = 1;
			}
		}
	}
}
