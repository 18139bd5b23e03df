/*
 * Drives one enemy: it turns toward and runs at the object named Player, attacks within 3 units,
 * and sets game over after 7 seconds of attacking. Once other code raises health, the enemy
 * reports the kill once to LevelProgress and removes itself. The attack flag, the game-over flag
 * and the level score are statics shared with other scripts.
 */
using UnityEngine;

public class EnemyBehaviour : MonoBehaviour {

	private float Speed;
	private float RotationSpeed;
	private float GOtimer;
	
	private Vector3 dir;
	RaycastHit hit;
	Quaternion rot;
	
	GameObject target;
	
	int levelScore;
	
	private string attackAnimation;
	private string anim2;
	
	public int health;
	public bool isDead;
	
	int countAB;
	public int ab;
	
	

	void Start () {
    	GOtimer = 7;
    	
		levelScore = 0;
    	health = 0;
    	target = GameObject.Find("Player");
    	
		Speed = 4;
    	isDead = false;
    	
    	ab = 1;
    	
    	RotationSpeed = 3;
    	
    	if (PlayerPrefs.GetInt("Enemy") == 1){
    		attackAnimation = "standBite";
    	}
    	
    	
    	if (PlayerPrefs.GetInt("Enemy") == 2){
    		attackAnimation = "clawsAttackCombo";
    	}
	}
	
	void Update () {
		float distance = Vector3.Distance(transform.position, target.transform.position);
		
		// health starts at 0, so any positive value written from outside counts as a kill; ab is
		// reset so the report below fires.
		if (health > 0 && isDead == false){
			ab = 1;
			isDead = true;
		}
		

		if (distance >= 3f && isDead == false){
			
			dir = (target.transform.position - transform.position).normalized;
			
			animation.Play("run");
			
			rot = Quaternion.LookRotation(dir);
			
   		 	transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * 2);
   		 	
   		 	// Y is forced to 0 so the enemy stays on the ground plane; at Speed 4 it covers 4
   		 	// units per second.
   		 	transform.position = Vector3.MoveTowards(transform.position, new Vector3(target.transform.position.x, 0, target.transform.position.z), Speed * Time.deltaTime);
		} 
		
		else if (distance < 3f && isDead == false){
			animation.Play(attackAnimation);
			UnderAttackGUI.isAttack = true;
			// The timer is never reset when the enemy leaves range, so attack time adds up across
			// separate approaches.
			GOtimer -= Time.deltaTime;
			if (GOtimer <= 0){
				GameOver.isOver = true;
			}
		}
		
		
		
		
		
		if (isDead == true){	
			animation.CrossFade("death");
			// ab switches to 2 after the first report, so the score and the messages happen once
			// per death.
			if (ab == 1){
				LevelUpgrade.levScore += 1;
				print ("LevScore: " + LevelUpgrade.levScore);
				GameObject levelProgress = GameObject.Find("LevelProgress");
				levelProgress.SendMessage("Generate", SendMessageOptions.DontRequireReceiver);
				levelProgress.SendMessage("ZombieProgress", SendMessageOptions.DontRequireReceiver);
				levelProgress.SendMessage("ScoreUpdate", SendMessageOptions.DontRequireReceiver);
				
				ab = 2;
			}
			
			Destroy(this.gameObject, 4f);
		}
	
	}
}
