/*
 * Shows ads from several networks when game code sets a request flag in PlayerPrefs, and loads or
 * removes an Admob banner on demand. Start initializes and prefetches the networks; Update polls
 * the flags Load, Pause, GameOver, LevelClear and RewardVideo each frame and passes a position
 * code to showAds. showAds reads the network code stored under onLoad, onPause and the other keys
 * (written by DB) and tries networks in a fallback order until one shows. It then calls
 * resetPrefs, which clears every flag so the same ad is not shown again on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using Heyzap;
using ChartboostSDK;

public class AdCallerScript : MonoBehaviour {
	public bool launchAd, displayBanner;
	/// <summary>
	/// launchAdValue is never assigned, so it stays 0, which showAds maps to the onLoad key.
	/// </summary>
	private int pauseAdValue = 1, gameOverAdValue = 2, levelClearAdValue = 3, rewardVideoAdValue = 4, launchAdValue, numberOfAds = 4;
	/// <summary>
	/// Both are static, so every instance of this component shares the same interstitial and
	/// banner.
	/// </summary>
	static InterstitialAd interstitial;
	static BannerView bannerView;

/* ~ to request and display ads ~*/

	public void RequestBanner()
	{
		// The ad unit ID comes from the AdmobBanner pref. The static field is replaced, so
		// destroyBanner acts only on the most recently requested banner.
		bannerView = new BannerView(PlayerPrefs.GetString("AdmobBanner"), AdSize.SmartBanner, AdPosition.Top);
		
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	public void destroyBanner()
	{
		// RequestBanner must have run first; otherwise bannerView is null and this throws
		// NullReferenceException.
		bannerView.Destroy ();
	}

/* ~ to initialize ads ~*/	
	void initAds()
	{
		Debug.Log ("Initializing ADs");
		Advertisement.Initialize (PlayerPrefs.GetString("UnityID"));
		Chartboost.cacheInterstitial (CBLocation.Default);
		HZInterstitialAd.Fetch ();
		HZVideoAd.Fetch ();

		if (launchAd) {
			// Waits 2 seconds. displayLaunchAd only sets the Load flag, and Update shows the ad on
			// a later frame.
			Invoke ("displayLaunchAd", 2);
		}
	}

	/// <summary>
	/// Clears all flags, not just the one that was served. If Load and Pause are both 1 in one
	/// frame, showAds(launchAdValue) runs first, and its reset makes the Pause check read 0.
	/// </summary>
	void resetPrefs()
	{
		PlayerPrefs.SetInt ("Load", 0);
		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("GameOver", 0);
		PlayerPrefs.SetInt ("LevelClear", 0);
		PlayerPrefs.SetInt ("RewardVideo", 0);
	}

	public bool isRewardVideo()
	{
		// Only checks availability and shows nothing; true if either Chartboost or Heyzap has a
		// rewarded ad ready.
		if (Chartboost.hasRewardedVideo (CBLocation.Default) || HZIncentivizedAd.IsAvailable ()) {
			return true;
		}
		else
			return false;
	}

/* ~ to display ads; if successful then return true ~*/

	bool showChartboost()
	{
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			Chartboost.showInterstitial (CBLocation.Default);
			// Caching again right after showing means a new interstitial is loading for the next
			// request.
			Chartboost.cacheInterstitial (CBLocation.Default);
			return true;
		} else {
			return false;
		}
	}

	bool showHeyzapInterAd()
	{
		if (HZInterstitialAd.IsAvailable ()) {
			HZInterstitialAd.Show ();
			// Same pattern as showChartboost: show, then fetch the next one.
			HZInterstitialAd.Fetch ();
			return true;
		} else {
			return false;
		}
	}

	bool showHeyzapVideo()
	{
		if (HZVideoAd.IsAvailable ()) {
			HZVideoAd.Show ();
			HZVideoAd.Fetch ();
			return true;
		} else {
			return false;
		}
	}

	bool showUnity()
	{
		// Unlike the other helpers, this one does not prefetch after showing.
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
			return true;
		} else {
			return false;
		}
	}

	// Use this for initialization
	void Start () {
		initAds ();
	}

	// Update is called once per frame
	void Update () {
		// see if the game view requested an ad
		if ((PlayerPrefs.GetInt ("Load") == 1)) {
			// The flags are checked in this fixed order, so Load takes priority when several are
			// set in the same frame.
			showAds (launchAdValue);
		}
		if ((PlayerPrefs.GetInt ("Pause") == 1)) {
			showAds (pauseAdValue);
		}
		if ((PlayerPrefs.GetInt ("GameOver") == 1)) {
			showAds (gameOverAdValue);
		}
		if ((PlayerPrefs.GetInt ("LevelClear") == 1)) {
			showAds (levelClearAdValue);
		}
		if ((PlayerPrefs.GetInt ("RewardVideo") == 1)) {
			showAds (rewardVideoAdValue);
		}

		
	}

/* ~ main function to control logic for showing various ads and handling fall backs ~*/	
	void showAds(int adPosition)
	{
		Debug.Log ("In show ads"); 
		string ad = null;

		// Maps the position code to the pref key holding that placement's network code, e.g. 2
		// becomes onGameOver.
		switch (adPosition) {
		case 0:
			ad = "onLoad";
			break;
		case 1: 
			ad = "onPause";
			break;
		case 2:
			ad= "onGameOver";
			break;
		case 3:
			ad= "onLevelClear";
			break;
		case 4:
			ad= "onRewardVideo";
			break;
		default:
			Debug.Log ("Invalid value from server");
			break;
		}
		// For example, if DB stored "3" under onGameOver, case 3 tries Chartboost, then Unity,
		// then Heyzap video, then Heyzap interstitial. A non-numeric string throws FormatException
		// before resetPrefs, so the flag stays 1 and Update retries on every frame.
		switch (int.Parse(PlayerPrefs.GetString(ad))) {
		case 0:
			Debug.Log ("No ad here");
			break;
		case 1:
			Debug.Log ("Show Admob interstitial");
			// The branches are empty on purpose: the else-if chain only stops at the first network
			// that reports it showed an ad.
			if (showHeyzapInterAd () == true) {

			} else if (showChartboost () == true) {

			} else if (showUnity () == true) {

			}
			break;
		case 2:
			Debug.Log ("Show Heyzap interstitial");
			if (showHeyzapInterAd () == true) {

			} else if (showHeyzapVideo() == true) {
				
			}else if (showChartboost () == true) {

			} else if (showUnity() == true) {
				
			}
			break;
		case 3:
			Debug.Log ("Show Chartboost interstitial");
			if (showChartboost () == true) {

			} else if (showUnity () == true) {

			}else if (showHeyzapVideo() == true) {
				
			}
			else if (showHeyzapInterAd () == true) {
				
			}
			break;
		case 4:
			Debug.Log ("Show Heyzap video ad");
			if (showUnity () == true) {

			}
			else if (showChartboost () == true) {

			}else if (showHeyzapInterAd () == true) {
				
			}
			break; 
		case 5:
			Debug.Log ("Show Unity Video AD");
			if (showUnity () == true) {

			} else if (showHeyzapVideo() == true) {
				
			}else if (showHeyzapInterAd () == true) {
				
			}else if (showChartboost () == true) {
				
			}
			break;
		// Codes 6 and 7 only log, so nothing is shown, but the flags are still cleared below.
		case 6: 
			Debug.Log("Show chartboost reward video");
			break;
		case 7: 
			Debug.Log("Show Heyzap reward video");
			break;
		// Any code outside 0 to 7, such as 8, falls back to Unity, then Chartboost, then Heyzap
		// interstitial.
		default:
			Debug.Log ("Invalid value from server, so show Admob");
			if (showUnity () == true) {

			}
			else if (showChartboost () == true) {

			}
			else if (showHeyzapInterAd () == true) {
				
			}
			break;

		}

		resetPrefs ();
	}

	public void displayLaunchAd()
	{
		// Checks launchAd again, so clearing it during the 2-second delay cancels the launch ad.
		if (launchAd) {
			PlayerPrefs.SetInt ("Load", 1);
			Debug.Log ("Calling the launch ad");

		}
	}

	void OnGUI()
	{
	}
}
