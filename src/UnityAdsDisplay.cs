/*
 * Initializes ads, then each frame starts a coroutine that waits until an ad is ready and shows it
 * whenever the Menu, Pause, GameOver or LevelClear preference is 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class UnityAdsDisplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Advertisement.Initialize("YOUR_GAME_ID");
	}
	
	IEnumerator ShowAdWhenReady()
	{
		while (!Advertisement.IsReady())
		{
			yield return null;
		}
		
		Advertisement.Show();
	}   

	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetInt("Menu")==1 || PlayerPrefs.GetInt("Pause")==1  || PlayerPrefs.GetInt("GameOver")==1  || PlayerPrefs.GetInt("LevelClear")==1)
		{
			StartCoroutine(ShowAdWhenReady()); 
			// All four flags are cleared at once so the request does not start another coroutine
			// on the next frame.
			PlayerPrefs.SetInt ("Pause",0);
			PlayerPrefs.SetInt ("GameOver",0);
			PlayerPrefs.SetInt ("LevelClear",0);
			PlayerPrefs.SetInt ("Menu",0);
		}
	}
}
