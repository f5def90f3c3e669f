// The host's part in a test: a fresh scene for each test, frames, and the physics events.
using System.Linq;
using ChartboostSDK;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    /// <summary>
    /// Frame length of one thirtieth of a second, used by Run and by every single-frame call.
    /// </summary>
    public const float Dt = 1 / 30f;

    protected SceneTest()
    {
        // xUnit makes a new instance per test, so this resets the engine, the advertising classes
        // and the static flags game components share, keeping one test's state out of the next.
        Engine.Reset();
        Advertisement.Clear();
        Chartboost.Clear();
        HZInterstitialAd.Clear();
        HZVideoAd.Clear();
        GamePlay.isPause = false;
        GamePlay.gotAmmo = false;
        AIScanDetectionPlayer.detected = false;
        MarineTroopontower.isEnemyHitDown = false;
    }

    protected static void Run(float seconds)
    {
        // Starting at half a step keeps float drift from adding or dropping a frame: Run(1) runs
        // 30 frames and Run(6.9) runs 207.
        for (var t = Dt / 2; t < seconds; t += Dt) Engine.Frame(Dt);
    }

    protected static GameObject Make(string name, string tag = "Untagged", Vector3 at = default)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = at;
        // The Collider lets Send pass this object to OnTrigger handlers.
        o.AddComponent<Collider>();
        return o;
    }

    /// <summary>
    /// OnTrigger messages get the other object's Collider, OnCollision messages get a Collision,
    /// and any other message, such as OnParticleCollision, gets the GameObject itself.
    /// </summary>
    protected static void Send(GameObject to, string message, GameObject other) =>
        to.SendMessage(message, message.StartsWith("OnTrigger") ? other.GetComponent<Collider>() : message.StartsWith("OnCollision") ? new Collision(other) : other);

    /// <summary>Clicks where OnGUI drew the button named so in the last frame.</summary>
    protected static void Click(string drawn)
    {
        // First throws if nothing was drawn under that name.
        var r = GUI.drawn.First(d => d.name == drawn).rect;
        // Aims one pixel inside the top-left corner so the point falls within the rectangle, then
        // runs a frame to handle the press.
        Input.click = new Vector2(r.x + 1, r.y + 1);
        Engine.Frame(Dt);
    }

    protected static int Count(string line) => Engine.log.Count(l => l == line);

    protected static Transform Child(GameObject parent, string name, Vector3 local)
    {
        var child = new GameObject(name).transform;
        child.parent = parent.transform;
        child.localPosition = local;
        return child;
    }
}
