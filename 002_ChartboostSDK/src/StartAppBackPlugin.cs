/*
 * Loads a StartApp ad at start; on Escape it lets StartApp handle the back press first and quits
 * the app when that returns false.
 */
using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour
{

	void Start ()
	{
		StartAppWrapper.loadAd();
	}
	
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(!StartAppWrapper.onBackPressed(gameObject.name))
			{
				exit();
			}
		}
	}
	
	void exit()
	{
		Application.Quit();
	}
}
