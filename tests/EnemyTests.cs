using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
    readonly GameObject player;
    readonly GamePlay play;
    public EnemyTests()
    {
        player = Level.Player();
        play = player.GetComponent<GamePlay>();
    }

    static AnimationClip Clip(string name) => new AnimationClip { name = name };
    /// <summary>
    /// Counts live objects named name plus "(Clone)", the name these tests expect on copies of a
    /// prefab or object called name.
    /// </summary>
    static int Clones(string name) => Engine.Live().Count(o => o.name == name + "(Clone)");

    GameObject Facing(string name, Vector3 at)
    {
        var o = Make(name, "Enemy", at);
        // The forward axis points from the enemy's position towards the player's.
        o.transform.rotation = Quaternion.LookRotation(player.transform.position - at);
        return o;
    }

    MarineTroopHitDownRun Marine(string name, Vector3 at)
    {
        var o = Facing(name, at);
        o.AddComponent<Animation>();
        var patrol = o.AddComponent<PatrolingEnemy>();
        (patrol.target, patrol.PatrolAnimation) = (new[] { o.transform }, Clip("patrol"));
        var m = o.AddComponent<MarineTroopHitDownRun>();
        // The gun end sits one unit ahead of the marine, and the bullet prefab is given a
        // Rigidbody before it becomes the marine's bullet.
        m.gunEnd = m.MuzzlePos = Child(o, "gunEnd", Vector3.forward);
        (m.Muzzle, m.bullet, m.patEnemy) = (Engine.Prefab("Flash"), Engine.Prefab("Bullet").AddComponent<Rigidbody>(), patrol);
        (m.WalkAnimation, m.StandingAttackAnimation, m.RunningAnimation) = (Clip("walk"), Clip("attack"), Clip("run"));
        return m;
    }

    [Fact]
    public void ASoldierThatSpotsThePlayerStandsAndFires()
    {
        player.transform.position = new Vector3(0, 100, 0);
        var marine = Marine("Marine", new Vector3(0, 100, -5));
        AIScanDetectionPlayer.detected = true;
        MarineTroopHitDownRun.isDrawBloodTexture1 = false;
        // After 31 frames one shot has landed: health goes from 1000 to 980, and one bullet and
        // one flash are cloned. The patrol is switched off and the marine is still at z = -5, so
        // it fires standing.
        Run(31 * Dt);
        Assert.Equal(980, play.playerHealth);
        Assert.Equal((1, 1), (Clones("Bullet"), Clones("Flash")));
        Assert.True(MarineTroopHitDownRun.isDrawBloodTexture1);
        Assert.False(marine.patEnemy.enabled);
        Assert.Equal(-5, marine.transform.position.z);
        GamePlay.isPause = true;
        // While paused, another 30 frames still clone a second bullet but health stays at 980, so
        // the pause stops the damage, not the firing.
        Run(30 * Dt);
        Assert.Equal(2, Clones("Bullet"));
        Assert.Equal(980, play.playerHealth);
    }

    [Fact]
    public void SoldiersWalkAndFireOrRunByDistanceAndOnlyOnceDetected()
    {
        player.transform.position = new Vector3(0, 100, 0);
        var walker = Marine("Marine", new Vector3(0, 100, -20));
        var runner = Marine("MarineAIstill", new Vector3(-60, 100, 0));
        Run(31 * Dt);
        // Undetected, 31 frames leave both soldiers where they were and health at 1000.
        Assert.Equal((-20f, -60f, 1000f), (walker.transform.position.z, runner.transform.position.x, play.playerHealth));
        AIScanDetectionPlayer.detected = true;
        Run(31 * Dt);
        // Once detected, the soldier 20 units away covers about 3 units in 31 frames and the one
        // 60 away about 5 to 6.5.
        Assert.InRange(walker.transform.position.z, -17.5f, -16.5f);
        Assert.InRange(runner.transform.position.x, -55, -53.5f);
        // The frame counter ran on while the player was undetected, so the first shot comes at once.
        Assert.Equal(960, play.playerHealth);
        // Only the nearer soldier's patrol is switched off.
        Assert.Equal((false, true), (walker.patEnemy.enabled, runner.patEnemy.enabled));
    }

    /// <summary>A soldier of either kind, facing +z, that is its own model.</summary>
    T Soldier<T>(Vector3 at) where T : MonoBehaviour, new()
    {
        var o = Make("Soldier", "Enemy", at);
        o.AddComponent<Rigidbody>();
        o.AddComponent<AudioSource>();
        o.AddComponent<Animation>();
        o.AddComponent<CapsuleCollider>();
        var soldier = o.AddComponent<T>();
        // The two soldier classes are filled through the same field names, which dynamic allows
        // without a shared type.
        dynamic s = soldier;
        (s.model, s.zombieForDist, s.playerForDist, s.flame, s.flamePos) = (o.transform, o.transform, player.transform, Engine.Prefab("Spark"), o.transform);
        (s.ReloadAnim, s.moveAnim, s.attackAnim, s.idleAnim, s.StandToSquadAnim) = (Clip("reload"), Clip("move"), Clip("fire"), Clip("idle"), Clip("squat"));
        (s.zombieFootStep, s.zombieAttack1) = (new AudioClip { name = "step" }, new AudioClip { name = "hit" });
        return soldier;
    }

    /// <summary>
    /// Names of the clips this soldier's AudioSource has played, with repeats removed.
    /// </summary>
    static string[] Played(Component c) => c.GetComponent<AudioSource>().played.Select(a => a.name).Distinct().ToArray();
    /// <summary>
    /// 126 = 2 + 4 + 8 + 16 + 32 + 64, every freeze flag of RigidbodyConstraints.
    /// </summary>
    const RigidbodyConstraints Frozen = (RigidbodyConstraints)126;

    [Fact]
    public void ASoldierRunsToItsPointThenAttacks()
    {
        player.transform.position = new Vector3(0, 0, 20);
        var soldier = Soldier<MarineTroopHitDownToRun>(Vector3.zero);
        soldier.destPoint = new GameObject("Dest").transform;
        soldier.destPoint.position = new Vector3(0, 0, 16);
        Run(1);
        // The player is at z = 20 and the destination at z = 16. In the first second the soldier
        // covers about 5 units.
        Assert.InRange(soldier.transform.position.z, 4.5f, 5.5f);
        Run(5);
        // At 6 s it stands at z 11 to 12, short of the destination, and is playing fire.
        Assert.InRange(soldier.transform.position.z, 11, 12);
        Assert.True(soldier.GetComponent<Animation>().IsPlaying("fire"));
        // 1000 - 0.9 * 100 = 910, so the player has lost at least 90 and at most 200.
        Assert.InRange(play.playerHealth, 800, 1000 - 0.9f * 100);
        Assert.Equal(new[] { "step", "hit" }, Played(soldier));
        Assert.True(Clones("Spark") > 0);
    }

    [Fact]
    public void ADyingOrInactiveSoldierStaysFrozen()
    {
        player.transform.position = new Vector3(0, 0, 100);
        var soldier = Soldier<MarineTroopHitDownToRun>(Vector3.zero);
        soldier.destPoint = player.transform;
        Run(1);
        player.transform.position = new Vector3(0, 0, 20);
        var animation = soldier.GetComponent<Animation>();
        animation["Dying_squat"].wrapMode = WrapMode.Loop;
        animation.Play("Dying_squat");
        Run(1);
        // With the player 100 away the soldier never moved. Even once the player is 20 away, the
        // looping Dying_squat keeps it at the origin with every freeze flag set.
        Assert.Equal(Vector3.zero, soldier.transform.position);
        Assert.Equal(Frozen, soldier.GetComponent<Rigidbody>().constraints);
    }

    [Fact]
    public void TowerSoldiersReloadOnceThenTurnAndAttack()
    {
        player.transform.position = new Vector3(15, 0, 0);
        var near = Soldier<MarineTroopontower>(Vector3.zero);
        var far = Soldier<MarineTroopontower>(new Vector3(0, 0, -10));
        // The player at (15, 0, 0) is 15 units from near, whose reloadDistance is raised to 20,
        // and about 18 from far at (0, 0, -10).
        near.reloadDistance = 20;
        // near gets a separate child model with its own Animation and collider, so reload is
        // checked on the model rather than on the soldier's object.
        near.model = Child(near.gameObject, "Model", Vector3.zero);
        near.model.gameObject.AddComponent<Animation>();
        near.model.gameObject.AddComponent<CapsuleCollider>();
        Engine.Frame(Dt);
        Assert.True(near.model.GetComponent<Animation>().IsPlaying("reload"));
        Run(1.85f);
        // At 1.85 s neither soldier has turned yet.
        Assert.Equal((0f, 0f), (near.transform.eulerAngles.y, far.transform.eulerAngles.y));
        Run(2.5f);
        Assert.False(near.model.GetComponent<Animation>().IsPlaying("reload"));
        // After reloading, near faces +x at 90 degrees, and far faces along (15, 0, 10): atan2(15,
        // 10) is about 56 degrees.
        Assert.InRange(near.transform.eulerAngles.y, 89, 91);
        Assert.InRange(far.transform.eulerAngles.y, 50, 60);
        Assert.Equal(new[] { "step" }, Played(near));
        // At 3 units the player is attacked: over 4 s health falls by 90 to 200, and the hit sound
        // joins the footstep.
        player.transform.position = new Vector3(3, 0, 0);
        MarineTroopontower.isDrawBloodTexture = false;
        Run(4);
        Assert.InRange(play.playerHealth, 800, 1000 - 0.9f * 100);
        Assert.True(MarineTroopontower.isDrawBloodTexture);
        Assert.Equal(new[] { "step", "hit" }, Played(near));
    }

    [Fact]
    public void PatrolsHeadForAnotherPointAndRepickAtPatrolPoints()
    {
        // Three PatrolPoint objects, one at the origin and one 10 units out on each of x and z.
        var points = new[] { Vector3.zero, new Vector3(10, 0, 0), new Vector3(0, 0, 10) }.Select(p => Make("Point", "PatrolPoint", p)).ToArray();
        var soldier = Make("Patrol", "Enemy");
        soldier.AddComponent<Animation>();
        dynamic[] patrols = { soldier.AddComponent<PatrolingEnemy>(), Make("Heli", "Heli").AddComponent<HeliMovements>() };
        patrols[0].PatrolAnimation = Clip("patrol");
        // Both movers start at the origin with moveSpeed 2.
        foreach (var p in patrols) (p.target, p.moveSpeed, p.rotationSpeed, p.runningSpeedFactor) = (points.Select(o => o.transform).ToArray(), 2f, 100f, 1f);
        Run(1);
        foreach (var p in patrols)
        {
            Assert.NotEqual(0, (int)p.routeDecision);
            // After 1 s each has picked a point other than 0 and moved 2 units towards it: 10 - 2
            // = 8 units from it.
            Assert.InRange(Vector3.Distance(((Component)p).transform.position, points[p.routeDecision].transform.position), 7.9f, 8.1f);
        }
        foreach (var p in patrols)
        {
            int route = p.routeDecision;
            for (var i = 0; i < 20; i++)
            {
                // Each contact with a PatrolPoint-tagged object makes the next frame pick a route
                // different from the last, twenty times running.
                Send(((Component)p).gameObject, "OnCollisionEnter", points[0]);
                Engine.Frame(Dt);
                Assert.NotEqual(route, (int)p.routeDecision);
                route = p.routeDecision;
            }
            // A contact with the player leaves the route as it was.
            Send(((Component)p).gameObject, "OnCollisionEnter", player);
            Engine.Frame(Dt);
            Assert.Equal(route, (int)p.routeDecision);
        }
    }

    [Fact]
    public void TheFirstRocketBringsTheHelicopterDown()
    {
        var heli = Make("Apache", "Heli");
        var body = heli.AddComponent<Rigidbody>();
        (body.useGravity, body.constraints) = (false, Frozen);
        var wreck = heli.AddComponent<HeliDestroy>();
        (wreck.heliattack, wreck.fire, wreck.smoke, wreck.forMaterial, wreck.newone) = (heli.AddComponent<HeliActivationAttack>(), new GameObject("Fire"), new GameObject("Smoke"), new GameObject("Hull"), new Material { name = "burnt" });
        wreck.forMaterial.AddComponent<Renderer>();
        var rotor = new GameObject("Rotor").AddComponent<mainRotateHeli>();
        rotor.heliD = wreck;
        var money = StatisticsAll.moneyAll;
        Engine.Frame(0.01f);
        Assert.False(wreck.fire.activeSelf);
        // One 0.01 s frame turns the rotor 100 degrees.
        Assert.InRange(rotor.transform.eulerAngles.z, 99.9f, 100.1f);
        Send(heli, "OnCollisionEnter", Make("Rocket", "Rocket"));
        Engine.Frame(0.01f);
        // After the rocket the next frame adds only about 99 to 99.5 degrees.
        Assert.InRange(rotor.transform.eulerAngles.z, 199, 199.5f);
        Assert.Equal(money + 500, StatisticsAll.moneyAll);
        // Within one frame the rocket pays 500, switches off the attack script and turns gravity
        // on. It also lights fire and smoke, records apachi = 1, retags the object tower1 and
        // clears the constraints.
        Assert.Equal((false, true, true, true, 1, "tower1", RigidbodyConstraints.None), (wreck.heliattack.enabled, body.useGravity, wreck.fire.activeSelf, wreck.smoke.activeSelf, PlayerPrefs.GetInt("apachi"), heli.tag, body.constraints));
        Run(4.9f);
        Assert.True(wreck.fire.activeSelf);
        Run(0.2f);
        // About 5 s after the hit the fire goes out and the hull's renderer takes the burnt
        // material.
        Assert.Equal((false, "burnt"), (wreck.fire.activeSelf, wreck.forMaterial.GetComponent<Renderer>().material.name));
        var spin = heli.transform.rotation;
        Run(0.8f);
        Assert.NotEqual(spin, heli.transform.rotation);
        Run(0.2f);
        spin = heli.transform.rotation;
        Run(1);
        // The body still turns during the next 0.8 s but has stopped by about 6 s after the hit,
        // with drag still 0.
        Assert.Equal((spin, 0f), (heli.transform.rotation, body.drag));
        Run(1);
        // A second later drag and angularDrag are both 5.
        Assert.Equal((5f, 5f), (body.drag, body.angularDrag));
        Send(heli, "OnCollisionEnter", Make("Rocket", "Rocket"));
        // Checked straight after Send: a second rocket adds no money and leaves apachi at 1, so
        // the reward is paid once.
        Assert.Equal((money + 500, 1), (StatisticsAll.moneyAll, PlayerPrefs.GetInt("apachi")));
    }

    jetmovement Jet(int points = 8)
    {
        var jet = Make("Jet", "Jet", new Vector3(0, 50, 0));
        jet.AddComponent<Rigidbody>();
        var move = jet.AddComponent<jetmovement>();
        move.target = Enumerable.Range(1, points).Select(i => Child(jet, "Route" + i, new Vector3(0, 0, 1000 * i))).ToArray();
        // Unparenting keeps each route point's world position, so the route no longer moves with
        // the jet.
        foreach (var point in move.target) point.parent = null;
        (move.moveSpeed, move.rotationSpeed, move.runningSpeedFactor, move.damagetoPlayer, move.attackDistance) = (10, 100, 1, 50, 30);
        move.gunEnd = move.MuzzlePos = Child(jet, "gunEnd", Vector3.forward * 3);
        (move.Muzzle, move.bullet) = (Engine.Prefab("Flash"), Engine.Prefab("Missile").AddComponent<Rigidbody>());
        return move;
    }

    [Fact]
    public void TheJetFliesItsRouteAndFiresOncePerApproach()
    {
        var jet = Jet();
        var gate = Make("Gate");
        gate.AddComponent<pointpatrol>();
        Run(1);
        Assert.Equal((1000f, 0), (play.playerHealth, Clones("Missile")));
        // At moveSpeed 10 the jet is about 10 units along z after 1 s and has fired nothing.
        Assert.InRange(jet.transform.position.z, 9.5f, 10.5f);
        // Sends one gate trigger per step and records routeDecision after each frame.
        int[] Route(jetmovement j, int gates) => Enumerable.Range(0, gates).Select(_ => { Send(gate, "OnTriggerEnter", j.gameObject); Engine.Frame(Dt); return j.routeDecision; }).ToArray();
        // With 8 points each gate moves on one index and the eighth wraps to 0. With three points
        // the same steps go 1, 2, 0, 1.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 0 }, Route(jet, 8));
        player.transform.position = jet.transform.position + new Vector3(0, -10, 0);
        Engine.Frame(Dt);
        // Ten units below the jet, inside its 30-unit attackDistance, one frame costs 50 health
        // and clones one missile and one flash.
        Assert.Equal((950f, 1, 1), (play.playerHealth, Clones("Missile"), Clones("Flash")));
        Run(0.5f);
        // Half a second more in range fires nothing, so there is one missile per approach.
        Assert.Equal((950f, 1), (play.playerHealth, Clones("Missile")));
        player.transform.position = new Vector3(0, -1000, 0);
        Engine.Frame(Dt);
        player.transform.position = jet.transform.position;
        GamePlay.isPause = true;
        Engine.Frame(Dt);
        // Leaving range for a frame rearms the jet. Back in range while paused, it fires a second
        // missile but health stays at 950.
        Assert.Equal((950f, 2), (play.playerHealth, Clones("Missile")));
        var shortJet = Jet(3);
        Engine.Frame(Dt);
        Assert.Equal(new[] { 1, 2, 0, 1 }, Route(shortJet, 4));
    }

    [Fact]
    public void TheFirstRocketRollsTheJetDown()
    {
        var jet = Jet();
        var wreck = jet.gameObject.AddComponent<jetDestroy>();
        (wreck.jetMov, wreck.fire, wreck.smoke, wreck.jetfire, wreck.forMaterial, wreck.newone, wreck.moveSpeed) = (jet, new GameObject("Fire"), new GameObject("Smoke"), new GameObject("Engine fire"), new GameObject("Hull"), new Material { name = "burnt" }, 20);
        wreck.forMaterial.AddComponent<Renderer>();
        var money = StatisticsAll.moneyAll;
        Engine.Frame(Dt);
        Send(jet.gameObject, "OnCollisionEnter", Make("Rocket", "Rocket"));
        // Checked with no frame after Send, so these effects happen inside the collision call: 800
        // paid, movement and collider off, engine fire off, fire and smoke on, and jetC = 1.
        Assert.Equal(money + 800, StatisticsAll.moneyAll);
        Assert.Equal((false, false, false, true, true, 1), (jet.enabled, jet.GetComponent<Collider>().enabled, wreck.jetfire.activeSelf, wreck.fire.activeSelf, wreck.smoke.activeSelf, PlayerPrefs.GetInt("jetC")));
        var z = jet.transform.position.z;
        Run(1);
        // The falling jet goes on about 20 units along z in 1 s, the wreck's moveSpeed.
        Assert.InRange(jet.transform.position.z - z, 19.5f, 20.5f);
        Run(8.9f);
        Assert.True(wreck.enabled);
        Run(0.2f);
        // About 10 s after the hit the wreck script has turned itself off, with drag 5 and the
        // burnt material set.
        Assert.Equal((false, 5f, "burnt"), (wreck.enabled, jet.GetComponent<Rigidbody>().drag, wreck.forMaterial.GetComponent<Renderer>().material.name));
        Send(jet.gameObject, "OnCollisionEnter", Make("Rocket", "Rocket"));
        Assert.Equal((money + 800, 1), (StatisticsAll.moneyAll, PlayerPrefs.GetInt("jetC")));
    }

    tankAttackcode Tank(Vector3 at)
    {
        // The terrain object sits at the origin, so the stub's flat ground is at height 0.
        new GameObject("Ground").AddComponent<Terrain>();
        var tank = Make("Tank", "Tank", at).AddComponent<tankAttackcode>();
        tank.gunEnd = tank.MuzzlePos = Child(tank.gameObject, "gunEnd", Vector3.forward * 2);
        (tank.Muzzle, tank.bullet) = (Engine.Prefab("Flash"), Engine.Prefab("Shell").AddComponent<Rigidbody>());
        (tank.runningSpeedFactor, tank.rotationSpeed, tank.moveSpeed, tank.apartDistance, tank.attackDistance, tank.attackCounter) = (1, 5, 10, 20, 50, 10);
        return tank;
    }

    [Fact]
    public void TheTankDrivesInAndShellsThePlayer()
    {
        player.transform.position = new Vector3(0, 3, 60.5f);
        var tank = Tank(new Vector3(0, 20, 0));
        Run(0.9f);
        Assert.InRange(tank.transform.position.y, 2.99f, 3.01f);
        Assert.InRange(tank.transform.position.z, 8.5f, 9.5f);
        // The player is at z = 60.5. After 0.9 s at moveSpeed 10 the tank is near z 9, about 51.5
        // away and beyond attackDistance 50, so no shell yet; it has come down from y 20 to 3.
        Assert.Equal((1000f, 0), (play.playerHealth, Clones("Shell")));
        Run(1.1f);
        Assert.Equal(980, play.playerHealth);
        Assert.Equal(2, Clones("Shell"));
        // By 2 s the tank is near z 20, about 40 from the player, has fired two shells, and the
        // player has lost 20.
        Assert.InRange(tank.transform.position.z, 19.5f, 20.5f);
    }

    [Fact]
    public void CloseInTheTankStrafesAndChangesItsStrafe()
    {
        player.transform.position = new Vector3(0, 3, 60);
        var tank = Tank(new Vector3(0, 20, 45));
        Run(1);
        // Starting 15 units from the player, inside apartDistance 20, the tank moves sideways,
        // reaching x 5 to 11 within a second.
        Assert.InRange(tank.transform.position.x, 5, 11);
        var strafes = new HashSet<int>();
        for (var i = 0; i < 40; i++)
        {
            Run(1);
            // randfor is sampled once a second for 40 s and must take more than one value.
            strafes.Add(tank.randfor);
        }
        Assert.True(strafes.Count > 1);
    }

    [Fact]
    public void BulletsAndParticlesHurtTheBodysRoot()
    {
        var enemy = Object.Instantiate(Level.Enemy(), new Vector3(0, 0, 10), Quaternion.identity);
        var chest = Make("Chest", "Enemy", new Vector3(0, 0, 8.5f));
        chest.transform.parent = enemy.transform;
        var body = chest.AddComponent<Hit_Body>();
        (body.RootObject, body.HitSound) = (enemy, new AudioClip { name = "thud" });
        // The chest's Hit_Body points back at the enemy as its root, and the bullet starts at the
        // origin, 8.5 units behind the chest on z.
        var bullet = new GameObject("Bullet").AddComponent<AS_Bullet>();
        bullet.Damage = 30;
        Engine.Frame(Dt);
        var status = enemy.GetComponent<Status>();
        Assert.Equal(70, status.health);
        Assert.InRange(enemy.GetComponent<Rigidbody>().velocity.z, 1.99f, 2.01f);
        Assert.Equal("thud", GameObject.Find("Hit audio").GetComponent<AudioSource>().played.Single().name);
        // After one frame the root's health reads 70 and its Rigidbody is pushed to about 2 along
        // +z. The hit sound plays on an object named Hit audio, and the bullet is destroyed, which
        // converts to false.
        Assert.False(bullet);
        Send(chest, "OnParticleCollision", player);
        // A particle contact from the player sets the static yeshitted flag at once, and the next
        // frame destroys the enemy root.
        Assert.True(Hit_Body.yeshitted);
        Engine.Frame(Dt);
        Assert.False(enemy);
    }

    [Fact]
    public void SpawnersRefillEachPointUpToTheirLimits()
    {
        Level.Spawners();
        Engine.Frame(Dt);
        GameObject At(string point) => Engine.Live().FirstOrDefault(o => o.name == "Enemy(Clone)" && o.transform.position.Equals(GameObject.Find(point).transform.position));
        // The first frame fills every spawn point: 54 enemies.
        Assert.Equal(54, Clones("Enemy"));
        var respawned = new List<(bool, bool)>();
        for (var death = 0; death < 3; death++)
        {
            foreach (var point in new[] { "Enemy_Origin_pt2", "Enemy_Origin2_pt2" })
                At(point)?.GetComponent<Status>().ApplyDamage(100, Vector3.zero);
            Run(0.9f);
            Assert.Null(At("Enemy_Origin_pt2") ?? At("Enemy_Origin2_pt2"));
            Run(1.5f);
            respawned.Add((At("Enemy_Origin_pt2") != null, At("Enemy_Origin2_pt2") != null));
        }
        // 0.9 s after a death the point is still empty, and 1.5 s later it may be refilled. Both
        // points refill after the first death, only Enemy_Origin2_pt2 after the second, and
        // neither after the third.
        Assert.Equal(new[] { (true, true), (false, true), (false, false) }, respawned);
        // 54 - 2: both watched points end empty while every other point keeps its enemy.
        Assert.Equal(52, Clones("Enemy"));
    }
}
