// The level as its scene would hold it, built in code: what the Unity editor would have saved.
using UnityEngine;

public static class Level
{
    public static void Build()
    {
        AdPlan();
        Player();
        Spawners();
    }

    /// <summary>The object named DB, which fetches the ad plan and serves ads by it.</summary>
    public static GameObject AdPlan()
    {
        var db = new GameObject("DB");
        db.AddComponent<DB>();
        var fetch = db.AddComponent<dataFetchScript>();
        fetch.Account = "demo";
        fetch.gameAbbrev = "fps";
        db.AddComponent<AdCallerScript>().launchAd = true;
        return db;
    }

    /// <summary>The Player, with its health, pickups and guns; gun 1 is in hand.</summary>
    public static GameObject Player()
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider>();
        player.AddComponent<AudioSource>();
        var skin = new GUISkin { name = "blank", customStyles = new GUIStyle[10] };
        for (int i = 0; i < skin.customStyles.Length; i++) skin.customStyles[i] = new GUIStyle { name = "style" + i };
        player.AddComponent<GamePlay>().guiSkin = skin;
        var hand = player.AddComponent<GunHanddle>();
        string[] names = { "Knife", "m82a1", "Colt45", "MP5", "DesertEagle" };
        hand.guns = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            hand.guns[i] = new GameObject(names[i]);
            hand.guns[i].transform.parent = player.transform;
            if (i > 0) hand.guns[i].AddComponent<Gun>();
        }
        hand.SwitchGun(1);
        player.AddComponent<CheckDestinationPoints>();
        return player;
    }

    /// <summary>An enemy prefab that a bullet, water or a particle hit can kill.</summary>
    public static GameObject Enemy()
    {
        var enemy = Engine.Prefab("Enemy");
        enemy.tag = "Enemy";
        enemy.AddComponent<Collider>();
        enemy.AddComponent<Rigidbody>();
        enemy.AddComponent<Status>();
        return enemy;
    }

    /// <summary>The 27 Enemy_Origin_ptN and 27 Enemy_Origin2_ptN points and their two spawners.</summary>
    public static GameObject Spawners()
    {
        var spawners = new GameObject("Spawners");
        var first = spawners.AddComponent<EnemySpawner>();
        var second = spawners.AddComponent<Instantiate>();
        var enemy = Enemy();
        for (int i = 1; i <= 27; i++)
        {
            new GameObject("Enemy_Origin_pt" + i).transform.position = new Vector3(10 * i, 0, 50);
            new GameObject("Enemy_Origin2_pt" + i).transform.position = new Vector3(10 * i, 0, -50);
            typeof(EnemySpawner).GetField("enemy" + i).SetValue(first, enemy);
            typeof(Instantiate).GetField("aenemy" + i).SetValue(second, enemy);
        }
        return spawners;
    }
}
