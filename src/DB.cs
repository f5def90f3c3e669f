/*
 * Keeps each ad placement's network code as a string in PlayerPrefs under onLoad, onPause,
 * onGameOver, onLevelClear and onRewardVideo, which AdCallerScript reads. Start writes the
 * inspector defaults. GET and POST start a request whose coroutine, on success, splits the
 * comma-separated reply into five codes and overwrites the keys. On failure it fills only the keys
 * that are missing. AdNetworks turns codes into names for the log only.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DB : MonoBehaviour
{
    /// <summary>
    /// Index of each placement's field in the comma-separated server reply.
    /// </summary>
    int onLoadPlace = 0, onPausePlace = 1, onGameOverPlace = 2, onLevelClearPlace = 3, onRewardVideoPlace = 4;
    public int DefaultLoad = 0, DefaultPause = 0, DefaultGameOver = 0, DefaultLevelClear = 0, DefaultReward = 0;
	/// <summary>
	/// Indexed by network code; code 0 (no ad) has an empty name. A code above 8 throws
	/// IndexOutOfRangeException in the log lines.
	/// </summary>
	string[] AdNetworks = new string[]{"", "Admob", "Heyzap Interstitial", "Chartboost Interstitial", "Heyzap Video", 
	"Unity Ads", "Chartboost Reward", "Heyzap Reward", "Leadbolt"};

	void Start()
	{
		// These overwrite stored values every time Start runs, so codes saved from an earlier
		// reply do not survive past Start.
		PlayerPrefs.SetString ("onLoad", DefaultLoad.ToString ());
		PlayerPrefs.SetString ("onPause", DefaultPause.ToString ());
		PlayerPrefs.SetString ("onGameOver", DefaultGameOver.ToString ());
		PlayerPrefs.SetString ("onLevelClear", DefaultLevelClear.ToString ());
		PlayerPrefs.SetString ("onRewardVideo", DefaultReward.ToString ());
	}

    void Update()
    {
    }

	public WWW GET(string url)
	{
		// Returns the WWW right away, before the download finishes; the prefs are written later by
		// the coroutine, not by the caller.
		WWW www = new WWW(url);
		StartCoroutine(WaitForRequest(www));
		return www;
	}

	public WWW POST(string url, Dictionary<string,string> post)
	{
		WWWForm form = new WWWForm();
		// Each dictionary entry becomes one form field in the POST body.
		foreach(KeyValuePair<string,string> post_arg in post)
		{
			form.AddField(post_arg.Key, post_arg.Value);
		}
		WWW www = new WWW(url, form);
		StartCoroutine(WaitForRequest(www));
		return www;
	}
    // Check the results AFTER we have returned from the server
	private IEnumerator WaitForRequest(WWW www)
	{
		// Suspends the coroutine until the download completes or fails.
		yield return www;
		// check for errors
        // Success
        if (www.error == null)
          {
			string response = www.text;

			// A reply of "3,0,2,0,5" gives onLoad=3, onPause=0, onGameOver=2, onLevelClear=0,
			// onRewardVideo=5. A reply with fewer than five fields throws IndexOutOfRangeException
			// below.
			//variable adPositions is used to break the server response into the ad order id's
			string[] adPositions = response.Split (',');

			//preferences are used in the secondary class to show the ad
			PlayerPrefs.SetString ("onLoad", adPositions[onLoadPlace]);
			PlayerPrefs.SetString ("onPause", adPositions[onPausePlace]);
			PlayerPrefs.SetString ("onGameOver", adPositions[onGameOverPlace]);
			PlayerPrefs.SetString ("onLevelClear", adPositions[onLevelClearPlace]);
			PlayerPrefs.SetString ("onRewardVideo", adPositions[onRewardVideoPlace]);

			//Prints are to debug
			Debug.Log ("Connection Successful!");
			Debug.Log ("Received data = " + www.text);
			// These run after the prefs are written, so a code that AdNetworks cannot index throws
			// here while the new values stay stored.
			Debug.Log ("On Launch = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onLoad"))]);
			Debug.Log ("On Pause = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onPause"))]);
			Debug.Log ("On Game Over = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onGameOver"))]);
			Debug.Log ("On Level Clear = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onLevelClear"))]);
			Debug.Log ("Reward Video = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onRewardVideo"))]);

          }
        else
          {
			

			// Only absent keys get defaults; values already stored from Start or an earlier reply
			// are kept.
			if (keyExists ("onLoad") == false) {
				PlayerPrefs.SetString ("onLoad", DefaultLoad.ToString ());
			}
			if (keyExists ("onPause") == false) {
				PlayerPrefs.SetString ("onPause", DefaultPause.ToString ());
			}
			if (keyExists ("onGameOver") == false) {
				PlayerPrefs.SetString ("onGameOver", DefaultGameOver.ToString ());
			}
			if (keyExists ("onLevelClear") == false) {
				PlayerPrefs.SetString ("onLevelClear", DefaultLevelClear.ToString ());
			}
			if (keyExists ("onRewardVideo") == false) {
				PlayerPrefs.SetString ("onRewardVideo", DefaultReward.ToString ());
			}
			Debug.Log ("Connection Failed!");
			Debug.Log("WWW Error: " + www.error);
			Debug.Log ("On Launch = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onLoad"))]);
			Debug.Log ("On Pause = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onPause"))]);
			Debug.Log ("On Game Over = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onGameOver"))]);
			Debug.Log ("On Level Clear = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onLevelClear"))]);
			Debug.Log ("Reward Video = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onRewardVideo"))]);

			
          }
	}

	bool keyExists(string keyID)
	{ 
		return PlayerPrefs.HasKey (keyID);
	}

  }
