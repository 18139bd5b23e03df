/*
 * Spawns enemies of the type picked by the stored "Enemy" setting (1 loads the Wolf prefab, 2 the
 * Lion) around this object. Start places one enemy a few units away. SpawnPoints moves the spawner
 * to one of four fixed points. Spawn then places a wave there, scattered along a line whose
 * direction depends on the chosen point.
 */
using UnityEngine;

public class AnimalSpawnScript : MonoBehaviour {
	
	private enum SpawnCords {
		cord1 = 1,
		cord2 = 2,
		cord3 = 3,
		cord4 = 4
	}
	
	private SpawnCords spawners;
	private int random;
	
	private GameObject Cam;
	
	private GameObject enemy;
	
	private int enemyNum;
	

	
	// Use this for initialization
	void Start () {
		enemyNum = PlayerPrefs.GetInt("Enemy");
		
		if (enemyNum == 1){
			enemy = (GameObject)Resources.Load("Prefabs/Wolf", typeof(GameObject));
		} else if (enemyNum == 2){
			enemy = (GameObject)Resources.Load("Prefabs/Lion", typeof(GameObject));
		}
		
		
		
		Instantiate(enemy, new Vector3(
		transform.position.x + Random.Range(-5, 5),
		0, 
		transform.position.z + Random.Range(-5, 5)), 
		transform.rotation);
		
		spawners = SpawnCords.cord1;
		// This matches the point-1 layout, so a Spawn before any SpawnPoints call scatters enemies
		// along z.
		random = 1;
	}
	
	void SpawnPoints(){
		
		// The upper bound is exclusive, so this picks 1 to 4.
		random = Random.Range(1, 5);
		switch(random){
			case 1:
				transform.position = new Vector3(255, 0, 180);
				break;
			case 2:
				transform.position = new Vector3(200, 0, 140);
				break;
			case 3:
				transform.position = new Vector3(145, 0, 180);
				break;
			case 4:
				transform.position = new Vector3(200, 0, 240);
				break;
		}
	
	}
	
	void Spawn(int wave){
		for (int x = 0; x < wave; x++){
			
				if (random == 1 || random == 3){
					Instantiate(enemy, new Vector3(
					transform.position.x,
					0,
					transform.position.z + Random.Range(-100, 100)), 
					transform.rotation);
				}
				if (random == 2 || random == 4){
					Instantiate(enemy, new Vector3(
					transform.position.x + Random.Range(-100, 100), 
					0, 
					transform.position.z), 
					transform.rotation);
				}
			
			}
		}

	// Update is called once per frame
	void Update () {
		
	}
}
