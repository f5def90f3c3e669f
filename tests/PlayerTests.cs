/*
 * Exercises the player's pickups, weapon crates, hazards, mission briefing, player switch,
 * screenshots, knife, navigation agents, menu backdrop and instance counter through the scene host
 * in SceneTest. A typical test builds objects with Make or Add and runs a frame so start-up code
 * executes. It then delivers physics messages with Send and button presses with Click, and asserts
 * on component fields, static flags, GUI.drawn and Engine.log. The player comes from
 * Level.Player() in the constructor, and the Play, Points and Guns properties look up its
 * components again on every access.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class PlayerTests : SceneTest
{
    /// <summary>
    /// Set for each test, since xUnit creates a new instance per fact and the SceneTest constructor
    /// has already reset the engine by the time this body runs.
    /// </summary>
    readonly GameObject player;
    public PlayerTests() { player = Level.Player(); }
    GamePlay Play => player.GetComponent<GamePlay>();
    CheckDestinationPoints Points => player.GetComponent<CheckDestinationPoints>();
    /// <summary>
    /// Skips element 0 of the handler's guns array, so Guns[0] is slot 1; for example, after
    /// SwitchGun(3) the active gun is Guns[2]. Each access builds a new array.
    /// </summary>
    Gun[] Guns => player.GetComponent<GunHanddle>().guns.Skip(1).Select(g => g.GetComponent<Gun>()).ToArray();

    /// <summary>
    /// Goes through Make, so the component's object also gets a Collider and the Untagged tag and
    /// can take trigger messages from Send.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();
    /// <summary>
    /// Compares names only, not rectangles, so any draw under that name counts.
    /// </summary>
    static bool Shown(string name) => GUI.drawn.Any(d => d.name == name);

    [Fact]
    public void PickupsGiveKitsAmmoAndScore()
    {
        // One frame first lets the player's components finish start-up before the pickups arrive.
        Engine.Frame(Dt);
        var kit = Make("Kit", "Health");
        var ammo = Make("Box", "Ammo");
        Send(player, "OnTriggerEnter", kit);
        Send(player, "OnTriggerEnter", ammo);
        // A particle hit from the same ammo box is sent as well, yet the ammo pack must still read
        // 30 afterwards.
        Send(player, "OnParticleCollision", ammo);
        Engine.Frame(Dt);
        Assert.Equal(2, Points.healthCounter);
        Assert.Equal(30, Guns[0].AmmoPack);
        Assert.Equal(100, Play.gameScore);
        Assert.Equal(999, Play.playerHealth);
        // Unity's Object bool conversion is false once an object is destroyed, so this requires
        // both pickups to be gone.
        Assert.False(kit || ammo);
    }

    [Fact]
    public void AtThreeKitsTheHealthPickupStays()
    {
        Engine.Frame(Dt);
        // At three kits the pickup must stay in the scene, the counter must not pass 3 and no
        // score is given.
        Points.healthCounter = 3;
        var kit = Make("Kit", "Health");
        Send(player, "OnTriggerEnter", kit);
        Engine.Frame(Dt);
        Assert.True(kit);
        Assert.Equal(3, Points.healthCounter);
        Assert.Equal(0, Play.gameScore);
    }

    [Fact]
    public void TheHealthButtonUsesAKitOnlyWhenHurt()
    {
        Engine.Frame(Dt);
        // Expected at the left edge, halfway down a 1280x720 screen, sized 14% of each side: 179.2
        // by 100.8.
        Assert.Contains(("style1", new Rect(0, 360, 1280 * 0.14f, 720 * 0.14f)), GUI.drawn);
        // Pressed at full health: the expected tuple shows one kit held, no score and health 1000.
        Click("style1");
        Engine.Frame(Dt);
        Assert.Equal((1, 0, 1000f), (Points.healthCounter, Play.gameScore, Play.playerHealth));
        // Once health drops to 250, the press spends the kit, restores 1000 health and adds 20
        // score.
        Play.playerHealth = 250;
        Click("style1");
        Engine.Frame(Dt);
        Assert.Equal((0, 20, 1000f), (Points.healthCounter, Play.gameScore, Play.playerHealth));
    }

    [Fact]
    public void GetWeaponsRefillsTwoGunsOnce()
    {
        // Choosing slot 3 first lets the test confirm the refill keeps the current selection:
        // GunIndex stays 3 and only Guns[2] is active.
        player.GetComponent<GunHanddle>().SwitchGun(3);
        var crate = Add<GetWeapons>("Crate");
        crate.dis = new Texture { name = "dis" };
        // GamePlay.score is static and the SceneTest constructor does not reset it, so the crate's
        // start-up increment is measured against this reading.
        var crates = GamePlay.score;
        Engine.Frame(Dt);
        Assert.Equal(crates + 1, GamePlay.score);
        Send(crate.gameObject, "OnTriggerStay", player);
        Engine.Frame(Dt);
        Click("dis");
        // Only the first two slots after index 0 are refilled, to 12 and 30.
        Assert.Equal(new[] { 12, 30, 0, 0 }, Guns.Select(g => g.AmmoPack));
        Assert.Equal(3, GunHanddle.GunIndex);
        Assert.Equal(new[] { false, false, true, false }, Guns.Select(g => g.gameObject.activeSelf));
        // A second stay after the refill must not bring the prompt back, so the refill happens
        // once.
        Send(crate.gameObject, "OnTriggerStay", player);
        Engine.Frame(Dt);
        Assert.False(Shown("dis"));
    }

    [Fact]
    public void PickGunsShowsWhileInsideThenRefillsAllAndGoes()
    {
        var crate = Add<PickGuns>("Crate");
        crate.dis = new Texture { name = "dis" };
        Engine.Frame(Dt);
        // The prompt follows the trigger: it is drawn while the player stays and gone after the
        // exit.
        Send(crate.gameObject, "OnTriggerStay", player);
        Engine.Frame(Dt);
        Assert.True(Shown("dis"));
        Send(crate.gameObject, "OnTriggerExit", player);
        Engine.Frame(Dt);
        Assert.False(Shown("dis"));
        Send(crate.gameObject, "OnTriggerStay", player);
        Engine.Frame(Dt);
        Click("dis");
        // Ammo packs match GetWeapons, but this crate also sets clips of 5 in the last two slots,
        // selects index 1, raises the static gotAmmo flag and deactivates itself.
        Assert.Equal(new[] { 12, 30, 0, 0 }, Guns.Select(g => g.AmmoPack));
        Assert.Equal(new[] { 0, 0, 5, 5 }, Guns.Select(g => g.Clip));
        Assert.Equal(1, GunHanddle.GunIndex);
        Assert.True(GamePlay.gotAmmo);
        Assert.False(crate.gameObject.activeSelf);
    }

    [Fact]
    public void WaterDrownsThePlayerAndHandsEnemiesItsDamage()
    {
        var water = Add<WaterEnterDie>("Water");
        // The enemy must still exist afterwards, and no exception text may reach Engine.log.
        var enemy = Make("Soldier", "SEnemy").AddComponent<Status>();
        Engine.Frame(Dt);
        Send(water.gameObject, "OnTriggerEnter", player);
        Send(water.gameObject, "OnTriggerEnter", enemy.gameObject);
        Engine.Frame(Dt);
        Assert.Equal(0, Play.playerHealth);
        Assert.True(enemy);
        Assert.DoesNotContain(Engine.log, l => l.Contains("Exception"));
    }

    [Fact]
    public void WireHurtsOnContactAndEachStep()
    {
        var wire = Add<WireDamage>("Wire").gameObject;
        Engine.Frame(Dt);
        // The static flag is cleared first, so the final assertion proves the wire set it.
        MarineTroopHitDownRun.isDrawBloodTexture1 = false;
        Send(wire, "OnCollisionEnter", player);
        Send(wire, "OnCollisionStay", player);
        Send(wire, "OnCollisionStay", player);
        // The rock must do no harm: 1000 minus one point for the enter and one for each of the two
        // player stays gives 997.
        Send(wire, "OnCollisionStay", Make("Rock"));
        Assert.Equal(997, Play.playerHealth);
        Assert.True(MarineTroopHitDownRun.isDrawBloodTexture1);
    }

    [Fact]
    public void ALandmineKillsSevenSecondsAfterTheStep()
    {
        var mine = Make("Mine");
        var audio = mine.AddComponent<AudioSource>();
        var explosion = new GameObject("Explosion");
        var boom = new AudioClip { name = "boom" };
        var landmine = mine.AddComponent<landmineDamage>();
        (landmine.explosion, landmine.explosionSound) = (explosion, boom);
        Engine.Frame(Dt);
        // The explosion starts inactive; stepping on the mine turns it on and plays the clip on
        // the mine's AudioSource at once.
        Assert.False(explosion.activeSelf);
        Send(mine, "OnTriggerEnter", player);
        Assert.True(explosion.activeSelf);
        Assert.Equal(new[] { boom }, audio.played);
        // Run(6.9) is 207 frames at 1/30 s, still short of 7 seconds, so health is untouched.
        // Run(0.2) adds 6 more frames and crosses the mark, killing the player and hiding the
        // explosion.
        Run(6.9f);
        Assert.Equal(1000, Play.playerHealth);
        Run(0.2f);
        Assert.Equal(0, Play.playerHealth);
        Assert.False(explosion.activeSelf);
    }

    /// <summary>
    /// Shared setup for the briefing tests: it creates the case with its image, runs one frame,
    /// then sends the player into the trigger.
    /// </summary>
    ShowMissionGetCase Briefing()
    {
        var briefing = Add<ShowMissionGetCase>("Case");
        briefing.missionImage = new Texture { name = "mission" };
        Engine.Frame(Dt);
        Send(briefing.gameObject, "OnTriggerEnter", player);
        return briefing;
    }

    [Fact]
    public void TheBriefingCoversTheScreenForSevenSeconds()
    {
        Briefing();
        // F is held throughout, yet on a first viewing the image stays full screen until 7 seconds
        // have passed.
        Input.keys.Add(KeyCode.F);
        Run(6.9f);
        Assert.Contains(("mission", new Rect(0, 0, 1280, 720)), GUI.drawn);
        Run(0.2f);
        Assert.False(Shown("mission"));
        // After the first viewing, PlayerPrefs key falseIt holds 1.
        Assert.Equal(1, PlayerPrefs.GetInt("falseIt"));
    }

    [Fact]
    public void OnceSavedTheBriefingWaitsTwoSecondsAndOnlyAKeyHidesIt()
    {
        // With falseIt already 1, the image is still shown after 2.5 seconds, and one frame with F
        // held hides it.
        PlayerPrefs.SetInt("falseIt", 1);
        Briefing();
        Run(2.5f);
        Assert.True(Shown("mission"));
        Input.keys.Add(KeyCode.F);
        Run(Dt);
        Assert.False(Shown("mission"));
    }

    [Fact]
    public void TheBottomLeftButtonSwitchesPlayers()
    {
        // The seat finds its two viewpoints by the tags fps1 and fps2; only the fps1 camera is
        // moved, so the two positions differ.
        var near = new GameObject("Camera2") { tag = "fps2" };
        var far = new GameObject("Camera1") { tag = "fps1" };
        far.transform.position = new Vector3(7, 8, 9);
        var show = new GameObject("Seat").AddComponent<Player1ActiveShow2>();
        (show.player1, show.player2) = (new GameObject("player1"), new GameObject("player2"));
        Engine.Frame(Dt);
        Assert.Equal((true, false), (show.player1.activeSelf, show.player2.activeSelf));
        // The switch button sits at the left edge at 79% of the 720-pixel height, y = 568.8.
        Assert.Contains(GUI.drawn, d => d.name == "style9" && d.rect.x == 0 && d.rect.y == 720 * 0.79f);
        // The first press swaps the active player and moves the seat to the fps1 camera.
        Click("style9");
        Engine.Frame(Dt);
        Assert.Equal((false, true), (show.player1.activeSelf, show.player2.activeSelf));
        Assert.Equal(far.transform.position, show.transform.position);
        // The second press swaps back and moves the seat to the fps2 camera.
        Click("style9");
        Engine.Frame(Dt);
        Assert.Equal(near.transform.position, show.transform.position);
        Assert.True(show.player1.activeSelf);
    }

    [Fact]
    public void HoldingFWritesNumberedScreenshots()
    {
        // The files are expected in the working directory, so the test switches to a fresh
        // temporary folder and restores the previous directory in finally, even if an assertion
        // fails.
        var folder = Directory.CreateTempSubdirectory().FullName;
        var before = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(folder);
        try
        {
            new GameObject("Camera").AddComponent<takeScreenshot>();
            Engine.Frame(Dt);
            Input.keys.Add(KeyCode.F);
            // Run(2 * Dt) is two frames with F held, one numbered file per frame; the frame after
            // release must write nothing.
            Run(2 * Dt);
            Input.keys.Clear();
            Engine.Frame(Dt);
            Assert.Equal(new[] { "Screenshot1.png", "Screenshot2.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            // Byte 16 of a PNG starts the big-endian width in the IHDR chunk (8-byte signature,
            // 4-byte length, 4-byte type); 2560 is twice the 1280-pixel screen width.
            Assert.Equal(1280 * 2, BinaryPrimitives.ReadInt32BigEndian(File.ReadAllBytes("Screenshot2.png").AsSpan(16)));
        }
        finally
        {
            Directory.SetCurrentDirectory(before);
        }
    }

    [Fact]
    public void TheKnifeStabsAndItsHitsAreLogged()
    {
        // All three knife components share one object, so each Send reaches all of them.
        var knife = Make("Knife", "Knife");
        var animation = knife.AddComponent<Animation>();
        knife.AddComponent<knifeAttack>().knifeA = new AnimationClip { name = "stab" };
        knife.AddComponent<KnifehitEnemy>();
        knife.AddComponent<ParticlesCollision>();
        Engine.Frame(Dt);
        Assert.False(animation.IsPlaying("stab"));
        Input.buttonsDown.Add("Fire1");
        Engine.Frame(Dt);
        Assert.True(animation.IsPlaying("stab"));
        var soldier = Make("Soldier", "Enemy");
        Send(knife, "OnTriggerEnter", soldier);
        Send(knife, "OnParticleCollision", soldier);
        // Fixes the exact order of the log entries: the soldier's name, then the knife's name,
        // then the Enemy tag.
        Assert.Equal(new[] { "Soldier", "Knife", "Enemy" }, Engine.log);
    }

    [Fact]
    public void TheAgentWalksToThePointAndFollowsIt()
    {
        var walker = new GameObject("Walker");
        // Two agents with their own target points check that each goes to its own point.
        walker.AddComponent<NavMeshAgent>();
        var point = new GameObject("Point");
        point.transform.position = new Vector3(3, 0, 0);
        walker.AddComponent<moveAnimation>().targetPoint = point.transform;
        var other = new GameObject("Other walker");
        other.AddComponent<NavMeshAgent>();
        var otherPoint = new GameObject("Other point");
        otherPoint.transform.position = new Vector3(0, 0, -3);
        other.AddComponent<moveAnimation>().targetPoint = otherPoint.transform;
        // Half a second in, x must lie between 1 and 2, which bounds the walker's speed to 2 to 4
        // units per second.
        Run(0.5f);
        Assert.InRange(walker.transform.position.x, 1, 2);
        Run(1);
        Assert.Equal((point.transform.position, otherPoint.transform.position), (walker.transform.position, other.transform.position));
        // After arrival, moving the point must bring the agent to its new position within another
        // second.
        point.transform.position = new Vector3(3, 0, 3);
        Run(1);
        Assert.Equal(point.transform.position, walker.transform.position);
    }

    [Fact]
    public void TheMenuBackdropDrawsTheScreenItIsOn()
    {
        var menu = new GameObject("Menu").AddComponent<toTestRotate>();
        (menu.BG, menu.plussign, menu.storeRoom, menu.levelBG) = (new Texture { name = "BG" }, new Texture { name = "plus" }, new Texture { name = "store" }, new Texture { name = "level" });
        // Runs one frame and lists the drawn names, leaving out style1, which the player's health
        // button also draws.
        string[] Drawn() { Engine.Frame(Dt); return GUI.drawn.Select(d => d.name).Where(n => n != "style1").ToArray(); }
        // MenuManager's flags are static, so both are set here and levelScreen is cleared again at
        // the end.
        MenuManager.enterStore = MenuManager.levelScreen = false;
        Assert.Equal(new[] { "BG", "plus" }, Drawn());
        MenuManager.enterStore = true;
        Assert.Equal(new[] { "BG", "plus", "store" }, Drawn());
        (MenuManager.enterStore, MenuManager.levelScreen) = (false, true);
        Assert.Equal(new[] { "BG", "plus", "level" }, Drawn());
        MenuManager.levelScreen = false;
    }

    [Fact]
    public void EveryInstanceThatStartsIsCounted()
    {
        // The count is static and grows across tests, so only the difference is checked.
        var before = specialCalculation.specialCount;
        Add<specialCalculation>("A");
        Add<specialCalculation>("B");
        // The deactivated third instance never starts, so after three frames the count is two
        // higher.
        Add<specialCalculation>("C").gameObject.SetActive(false);
        Run(3 * Dt);
        Assert.Equal(before + 2, specialCalculation.specialCount);
    }
}
