using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : SceneTest
{
    /// <summary>
    /// PlayerPrefs keys for the five moments, in the same order as the five numbers of a plan line,
    /// so FetchesThePlanFromTheServer can read them back in that order.
    /// </summary>
    static readonly string[] moments = { "onLoad", "onPause", "onGameOver", "onLevelClear", "onRewardVideo" };

    /// <summary>
    /// The setting is process-wide: every HttpClient made afterwards without a proxy of its own
    /// sends through this endpoint, and WWW makes one such client per request.
    /// </summary>
    static void ProxyTo(string endpoint) => HttpClient.DefaultProxy = new WebProxy("http://" + endpoint);

    /// <summary>
    /// Each frame is 1 ms of game time. The loop stops at the first frame that has logged the line,
    /// or after 20 s of wall-clock time, and never fails by itself, so a missing line shows up in
    /// the asserts that follow. WWW runs its request as a task off the frame loop, hence the real
    /// clock rather than a frame count.
    /// </summary>
    static void RunUntilLogged(string line)
    {
        var clock = Stopwatch.StartNew();
        while (!Engine.log.Contains(line) && clock.Elapsed.TotalSeconds < 20) Engine.Frame(0.001f);
    }

    [Fact]
    public void FetchesThePlanFromTheServer()
    {
        // The config server reads plan lines from this file, and this single line carries the five
        // numbers expected back under the five moment keys.
        var plans = Path.GetTempFileName();
        File.WriteAllText(plans, "demo fps 3,0,2,0,5\n");
        // Port 0 makes the server take a free port, and its actual endpoint becomes the proxy.
        ProxyTo(AdConfigServer.Start(0, plans).LocalEndpoint.ToString());
        Level.AdPlan();
        RunUntilLogged("Reward Video = Unity Ads");
        Assert.Equal(new[] { "3", "0", "2", "0", "5" }, moments.Select(PlayerPrefs.GetString));
        Assert.Contains("On Launch = Chartboost Interstitial", Engine.log);
        Assert.Contains("On Game Over = Heyzap Interstitial", Engine.log);
    }

    [Fact]
    public void AFailedRequestKeepsTheDefaults()
    {
        // The listener only reserves a free loopback port to learn its number. Stopping it leaves
        // the proxy pointing at a closed port, so the request fails to connect.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        ProxyTo(closed.LocalEndpoint.ToString());
        closed.Stop();
        var db = Level.AdPlan().GetComponent<DB>();
        // Set before any frame runs, so the fallback taken after the failed request stores 5 under
        // onLoad.
        db.DefaultLoad = 5;
        RunUntilLogged("Reward Video = ");
        Assert.Contains("Connection Failed!", Engine.log);
        Assert.Contains("On Launch = Unity Ads", Engine.log);
        Assert.Equal("5", PlayerPrefs.GetString("onLoad"));

        // A form POST ends the same way: the stand-in server answers 404 to it.
        ProxyTo(AdConfigServer.Start(0, Path.GetTempFileName()).LocalEndpoint.ToString());
        Engine.log.Clear();
        db.POST("http://www.adconfig.example/getdata/demo.php", new Dictionary<string, string> { { "ID", "fps" } });
        RunUntilLogged("Reward Video = ");
        Assert.Contains("WWW Error: 404 Not Found", Engine.log);
        Assert.Equal("5", PlayerPrefs.GetString("onLoad"));
    }

    /// <summary>The level's DB object after its first frame, with no server to reach.</summary>
    static AdCallerScript Caller()
    {
        ProxyTo("127.0.0.1:9");
        var caller = Level.AdPlan().GetComponent<AdCallerScript>();
        Engine.Frame(Dt);
        return caller;
    }

    /// <summary>
    /// Stores the plan, raises the flag and clears the log before the single frame, so the log then
    /// holds only what this one request produced.
    /// </summary>
    static void Request(string flag, string moment, string plan)
    {
        PlayerPrefs.SetString(moment, plan);
        PlayerPrefs.SetInt(flag, 1);
        Engine.log.Clear();
        Engine.Frame(Dt);
    }

    [Fact]
    public void TheLaunchAdIsServedByThePlan()
    {
        Caller();
        PlayerPrefs.SetString("onLoad", "3");
        // After 2.1 s the launch ad has been called once and the Load flag reads 0 again.
        Run(2.1f);
        Assert.Contains("Calling the launch ad", Engine.log);
        Assert.Equal(1, Count("Chartboost showed an interstitial at Default"));
        Assert.Equal(0, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void EachPlanTriesItsNetworksInTurn()
    {
        Caller();
        Request("Pause", "onPause", "3");
        Assert.Equal(new[] { "In show ads", "Show Chartboost interstitial", "Chartboost showed an interstitial at Default" }, Engine.log);
        Chartboost.Clear();
        // The same plan 3 as before now logs a different network from the first request.
        Request("Pause", "onPause", "3");
        Assert.Contains("Unity Ads showed a video ad", Engine.log);
        Advertisement.Clear();
        Request("GameOver", "onGameOver", "3");
        Assert.Contains("Heyzap showed a video ad", Engine.log);
        Request("LevelClear", "onLevelClear", "2");
        Assert.Contains("Heyzap showed an interstitial ad", Engine.log);
        Request("RewardVideo", "onRewardVideo", "6");
        Assert.Equal(new[] { "In show ads", "Show chartboost reward video" }, Engine.log);
        Request("Pause", "onPause", "9");
        Assert.Contains("Invalid value from server, so show Admob", Engine.log);
    }

    [Fact]
    public void OneRequestIsServedAFrameAndAllFlagsAreCleared()
    {
        Caller();
        PlayerPrefs.SetInt("GameOver", 1);
        PlayerPrefs.SetInt("LevelClear", 1);
        // GameOver and LevelClear are raised alongside Pause, yet the frame logs In show ads once
        // and leaves every flag at 0, so the other requests are dropped rather than queued.
        Request("Pause", "onPause", "5");
        Assert.Equal(1, Count("In show ads"));
        Assert.All(new[] { "Load", "Pause", "GameOver", "LevelClear", "RewardVideo" }, f => Assert.Equal(0, PlayerPrefs.GetInt(f)));
    }

    [Fact]
    public void BannerAndRewardedVideo()
    {
        var caller = Caller();
        PlayerPrefs.SetString("AdmobBanner", "unit-1");
        caller.RequestBanner();
        caller.destroyBanner();
        Assert.Contains("AdMob loaded a banner for unit-1 at the Top", Engine.log);
        Assert.Contains("AdMob removed the banner for unit-1", Engine.log);
        Assert.False(caller.isRewardVideo());
    }

    [Fact]
    public void TheMenuShowsOneUnityAd()
    {
        var menu = new GameObject("Menu");
        menu.AddComponent<MainMenuAd>();
        menu.AddComponent<UnityAdsDisplay>();
        // Half a second of frames shows exactly one video and leaves the Menu flag at 0.
        Run(0.5f);
        Assert.Equal(1, Count("Unity Ads showed a video ad"));
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
    }

    [Fact]
    public void APauseAdWaitsUntilUnityAdsIsReady()
    {
        new GameObject("Menu").AddComponent<UnityAdsDisplay>();
        Engine.Frame(Dt);
        Advertisement.Clear();
        PlayerPrefs.SetInt("Pause", 1);
        Run(0.5f);
        // After Clear, the pause request shows no video, yet its flag already reads 0.
        Assert.Equal(0, Count("Unity Ads showed a video ad"));
        Assert.Equal(0, PlayerPrefs.GetInt("Pause"));
        Advertisement.Initialize("game");
        // The video follows once Initialize has run, so the pause request was not lost when its
        // flag was cleared.
        Run(0.5f);
        Assert.Equal(1, Count("Unity Ads showed a video ad"));
    }
}
