/*
 * Destroys its own GameObject two seconds after isDead becomes true.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
	public bool isDead;

	void Start ()
	{	
	}
	
	void Update ()
	{
		if (isDead) {
			Destroy (gameObject, 2f);
		}
	}
}
