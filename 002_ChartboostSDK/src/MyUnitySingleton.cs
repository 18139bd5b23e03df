/*
 * Keeps one instance across scene loads: the first to wake survives, and later copies destroy
 * their own objects.
 */
using UnityEngine;

public class MyUnitySingleton : MonoBehaviour {

	private static MyUnitySingleton instance = null;
	
	public static MyUnitySingleton Instance{
		get {
			return instance;
		}
	}
		
	void Awake(){
		
		if (instance != null && instance != this){
			Destroy (this.gameObject);
			return;
		} else{
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);
	}
}
