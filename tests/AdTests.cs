using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    [Fact]
    public void FetchesThePlanFromTheServer()
    {
        var plans = Path.GetTempFileName();
        File.WriteAllText(plans, "demo fps 3,0,2,0,5\n");
        var server = AdConfigServer.Start(0, plans);
        HttpClient.DefaultProxy = new WebProxy("http://" + server.LocalEndpoint);
        Level.AdPlan();
        var clock = Stopwatch.StartNew();
        while (!Engine.log.Contains("Reward Video = Unity Ads") && clock.Elapsed.TotalSeconds < 20) Engine.Frame(0.001f);
        Assert.Equal(new[] { "3", "0", "2", "0", "5" }, new[] { "onLoad", "onPause", "onGameOver", "onLevelClear", "onRewardVideo" }.Select(PlayerPrefs.GetString));
        Assert.Contains("On Launch = Chartboost Interstitial", Engine.log);
        Assert.Contains("On Game Over = Heyzap Interstitial", Engine.log);
    }
}
