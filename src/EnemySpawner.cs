/// <summary>
/// Keeps one enemy at each of 27 fixed origin points and respawns each of them a limited number of
/// times after it is destroyed. Start places one clone of each prefab enemyN at the object named
/// Enemy_Origin_ptN. Update then checks every point's live clone on each frame. When a clone
/// becomes null, Update schedules that point's TopEnemyInvoke method by name after a delay set for
/// that point. The invoked method creates the replacement, re-arms the point and raises its
/// counter, and Update cancels any pending call once that counter reaches enemyLimit. The points
/// share only enemyLimit and otherwise run independently.
/// </summary>
[System.Serializable]
public class EnemySpawner : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Respawn counter for point 1, raised only by TopEnemyInvoke1; the spawn made in Start is not
    /// counted. The suffixes run one behind the points: count1 belongs to point 2 and count26 to
    /// point 27. When editing a point, use the counter that its TopEnemyInvoke method increments,
    /// not the one with the matching number.
    /// </summary>
    private int count;

    private int count1;

    private int count2;

    private int count3;

    private int count4;

    private int count5;

    private int count6;

    private int count7;

    private int count8;

    private int count9;

    private int count10;

    private int count11;

    /// <summary>
    /// Counter for point 13, read in Update against enemyLimit and raised by TopEnemyInvoke13,
    /// following the one-behind numbering.
    /// </summary>
    private int count12;

    private int count13;

    private int count14;

    private int count15;

    private int count16;

    private int count17;

    private int count18;

    private int count19;

    private int count20;

    private int count21;

    private int count22;

    private int count23;

    private int count24;

    private int count25;

    /// <summary>
    /// Counter for point 27, the last point. Like the others it starts at 0 and only ever
    /// increases, since nothing in this class resets it.
    /// </summary>
    private int count26;

    /// <summary>
    /// Shared cap on respawns per point, set in the Inspector. Each point is respawned enemyLimit
    /// times, provided frames are shorter than its delay. With the default of 1, point 1's clone is
    /// destroyed and respawned, and count becomes 1. On the next destruction, the newly scheduled
    /// call is cancelled on the following frame, so the enemy appears twice in total. A value of 0
    /// or below cancels the first scheduled respawn, which leaves only the Start spawn.
    /// </summary>
    public int enemyLimit = 1;

    /// <summary>
    /// Prefab for point 1. Each enemyN is cloned both in Start and in TopEnemyInvokeN, always at
    /// Enemy_Origin_ptN. If a prefab is left empty, Instantiate throws at that point.
    /// </summary>
    public UnityEngine.GameObject enemy1;

    public UnityEngine.GameObject enemy2;

    public UnityEngine.GameObject enemy3;

    public UnityEngine.GameObject enemy4;

    public UnityEngine.GameObject enemy5;

    public UnityEngine.GameObject enemy6;

    public UnityEngine.GameObject enemy7;

    public UnityEngine.GameObject enemy8;

    public UnityEngine.GameObject enemy9;

    public UnityEngine.GameObject enemy10;

    public UnityEngine.GameObject enemy11;

    public UnityEngine.GameObject enemy12;

    public UnityEngine.GameObject enemy13;

    public UnityEngine.GameObject enemy14;

    public UnityEngine.GameObject enemy15;

    public UnityEngine.GameObject enemy16;

    public UnityEngine.GameObject enemy17;

    public UnityEngine.GameObject enemy18;

    public UnityEngine.GameObject enemy19;

    public UnityEngine.GameObject enemy20;

    public UnityEngine.GameObject enemy21;

    public UnityEngine.GameObject enemy22;

    public UnityEngine.GameObject enemy23;

    public UnityEngine.GameObject enemy24;

    public UnityEngine.GameObject enemy25;

    public UnityEngine.GameObject enemy26;

    /// <summary>
    /// Prefab for point 27, cloned at Enemy_Origin_pt27 in Start and by TopEnemyInvoke27.
    /// </summary>
    public UnityEngine.GameObject enemy27;

    /// <summary>
    /// Latest clone at point 1, replaced on each respawn. Update tests it with ==, which Unity
    /// overloads so that a destroyed object compares equal to null. Destroying this clone anywhere
    /// in the game is what starts the respawn.
    /// </summary>
    private UnityEngine.GameObject enemyIns1;

    /// <summary>
    /// Clone at point 2. Each enemyInsN pairs with enemyN, startInsEnemyN and TopEnemyInvokeN, but
    /// with the counter numbered one lower.
    /// </summary>
    private UnityEngine.GameObject enemyIns2;

    private UnityEngine.GameObject enemyIns3;

    private UnityEngine.GameObject enemyIns4;

    private UnityEngine.GameObject enemyIns5;

    private UnityEngine.GameObject enemyIns6;

    private UnityEngine.GameObject enemyIns7;

    private UnityEngine.GameObject enemyIns8;

    private UnityEngine.GameObject enemyIns9;

    private UnityEngine.GameObject enemyIns10;

    private UnityEngine.GameObject enemyIns11;

    private UnityEngine.GameObject enemyIns12;

    private UnityEngine.GameObject enemyIns13;

    private UnityEngine.GameObject enemyIns14;

    private UnityEngine.GameObject enemyIns15;

    private UnityEngine.GameObject enemyIns16;

    private UnityEngine.GameObject enemyIns17;

    private UnityEngine.GameObject enemyIns18;

    private UnityEngine.GameObject enemyIns19;

    private UnityEngine.GameObject enemyIns20;

    private UnityEngine.GameObject enemyIns21;

    private UnityEngine.GameObject enemyIns22;

    private UnityEngine.GameObject enemyIns23;

    private UnityEngine.GameObject enemyIns24;

    private UnityEngine.GameObject enemyIns25;

    private UnityEngine.GameObject enemyIns26;

    private UnityEngine.GameObject enemyIns27;

    /// <summary>
    /// True while point 1 has no respawn scheduled. Update clears it when it schedules
    /// TopEnemyInvoke1, which stops the call from being scheduled again on every frame while the
    /// slot is empty, and TopEnemyInvoke1 sets it back. If Update cancels the call instead, the
    /// flag stays false and the point never schedules again.
    /// </summary>
    private bool startInsEnemy1 = true;

    private bool startInsEnemy2 = true;

    private bool startInsEnemy3 = true;

    private bool startInsEnemy4 = true;

    private bool startInsEnemy5 = true;

    private bool startInsEnemy6 = true;

    private bool startInsEnemy7 = true;

    private bool startInsEnemy8 = true;

    private bool startInsEnemy9 = true;

    private bool startInsEnemy10 = true;

    private bool startInsEnemy11 = true;

    private bool startInsEnemy12 = true;

    private bool startInsEnemy13 = true;

    private bool startInsEnemy14 = true;

    private bool startInsEnemy15 = true;

    private bool startInsEnemy16 = true;

    private bool startInsEnemy17 = true;

    private bool startInsEnemy18 = true;

    private bool startInsEnemy19 = true;

    private bool startInsEnemy20 = true;

    private bool startInsEnemy21 = true;

    private bool startInsEnemy22 = true;

    private bool startInsEnemy23 = true;

    private bool startInsEnemy24 = true;

    private bool startInsEnemy25 = true;

    private bool startInsEnemy26 = true;

    /// <summary>
    /// Flag for point 27, used the same way by Update and TopEnemyInvoke27.
    /// </summary>
    private bool startInsEnemy27 = true;

    /// <summary>
    /// Runs once before the first Update and gives every point its initial enemy without touching
    /// any counter. GameObject.Find searches only active objects by name. An origin point that is
    /// missing or inactive therefore yields null, and the .transform access throws, which leaves
    /// that point and every later one unspawned.
    /// </summary>
    public virtual void Start()
    {
        // Quaternion.identity places the clone with no rotation, whatever the rotation of the
        // origin object or the prefab; only the origin's position is used.
        enemyIns1 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy1, UnityEngine.GameObject.Find("Enemy_Origin_pt1").transform.position, UnityEngine.Quaternion.identity);
        // Each line repeats the pattern with its own prefab, origin name and field. The index must
        // match in all three, or a clone lands at another point or is tracked by the wrong field.
        enemyIns2 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy2, UnityEngine.GameObject.Find("Enemy_Origin_pt2").transform.position, UnityEngine.Quaternion.identity);
        enemyIns3 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy3, UnityEngine.GameObject.Find("Enemy_Origin_pt3").transform.position, UnityEngine.Quaternion.identity);
        enemyIns4 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy4, UnityEngine.GameObject.Find("Enemy_Origin_pt4").transform.position, UnityEngine.Quaternion.identity);
        enemyIns5 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy5, UnityEngine.GameObject.Find("Enemy_Origin_pt5").transform.position, UnityEngine.Quaternion.identity);
        enemyIns6 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy6, UnityEngine.GameObject.Find("Enemy_Origin_pt6").transform.position, UnityEngine.Quaternion.identity);
        enemyIns7 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy7, UnityEngine.GameObject.Find("Enemy_Origin_pt7").transform.position, UnityEngine.Quaternion.identity);
        enemyIns8 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy8, UnityEngine.GameObject.Find("Enemy_Origin_pt8").transform.position, UnityEngine.Quaternion.identity);
        enemyIns9 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy9, UnityEngine.GameObject.Find("Enemy_Origin_pt9").transform.position, UnityEngine.Quaternion.identity);
        enemyIns10 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy10, UnityEngine.GameObject.Find("Enemy_Origin_pt10").transform.position, UnityEngine.Quaternion.identity);
        enemyIns11 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy11, UnityEngine.GameObject.Find("Enemy_Origin_pt11").transform.position, UnityEngine.Quaternion.identity);
        enemyIns12 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy12, UnityEngine.GameObject.Find("Enemy_Origin_pt12").transform.position, UnityEngine.Quaternion.identity);
        enemyIns13 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy13, UnityEngine.GameObject.Find("Enemy_Origin_pt13").transform.position, UnityEngine.Quaternion.identity);
        enemyIns14 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy14, UnityEngine.GameObject.Find("Enemy_Origin_pt14").transform.position, UnityEngine.Quaternion.identity);
        enemyIns15 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy15, UnityEngine.GameObject.Find("Enemy_Origin_pt15").transform.position, UnityEngine.Quaternion.identity);
        enemyIns16 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy16, UnityEngine.GameObject.Find("Enemy_Origin_pt16").transform.position, UnityEngine.Quaternion.identity);
        enemyIns17 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy17, UnityEngine.GameObject.Find("Enemy_Origin_pt17").transform.position, UnityEngine.Quaternion.identity);
        enemyIns18 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy18, UnityEngine.GameObject.Find("Enemy_Origin_pt18").transform.position, UnityEngine.Quaternion.identity);
        enemyIns19 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy19, UnityEngine.GameObject.Find("Enemy_Origin_pt19").transform.position, UnityEngine.Quaternion.identity);
        enemyIns20 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy20, UnityEngine.GameObject.Find("Enemy_Origin_pt20").transform.position, UnityEngine.Quaternion.identity);
        enemyIns21 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy21, UnityEngine.GameObject.Find("Enemy_Origin_pt21").transform.position, UnityEngine.Quaternion.identity);
        enemyIns22 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy22, UnityEngine.GameObject.Find("Enemy_Origin_pt22").transform.position, UnityEngine.Quaternion.identity);
        enemyIns23 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy23, UnityEngine.GameObject.Find("Enemy_Origin_pt23").transform.position, UnityEngine.Quaternion.identity);
        enemyIns24 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy24, UnityEngine.GameObject.Find("Enemy_Origin_pt24").transform.position, UnityEngine.Quaternion.identity);
        enemyIns25 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy25, UnityEngine.GameObject.Find("Enemy_Origin_pt25").transform.position, UnityEngine.Quaternion.identity);
        enemyIns26 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy26, UnityEngine.GameObject.Find("Enemy_Origin_pt26").transform.position, UnityEngine.Quaternion.identity);
        // The last spawn in Start, reached only if all 26 earlier lookups and instantiations
        // succeeded.
        enemyIns27 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy27, UnityEngine.GameObject.Find("Enemy_Origin_pt27").transform.position, UnityEngine.Quaternion.identity);
    }

    /// <summary>
    /// Runs every frame and handles each of the 27 points in turn with the same two-branch test. A
    /// point moves through three states: alive (clone present, flag true), waiting (clone null,
    /// flag false, call pending) and finished (clone null, flag false, call cancelled). The else
    /// branch runs in both the alive and waiting states, so the cap is checked on the frame after
    /// each respawn is scheduled.
    /// </summary>
    public virtual void Update()
    {
        if (enemyIns1 == null && startInsEnemy1)
        {
            // Point 1 waits 4 s before respawning. The delays differ by point, from 1 s at point 2
            // to 22 s at points 8, 15 and 24. They are measured in scaled game time, since Invoke
            // follows Time.timeScale.
            Invoke("TopEnemyInvoke1", 4f);
            startInsEnemy1 = false;
        }
        else
        {
            // Compares the respawns already made at point 1 with the cap. With enemyLimit at 1 and
            // count still 0, the first scheduled call survives. Once it has run, count is 1, so
            // when the clone is destroyed again, the call scheduled on that frame is removed here
            // on the next frame. While the clone is alive nothing is pending, and CancelInvoke has
            // no effect.
            if (count >= enemyLimit)
                CancelInvoke("TopEnemyInvoke1");
        }

        if (enemyIns2 == null && startInsEnemy2)
        {
            // This is the shortest delay. Cancellation happens one frame after scheduling, so the
            // cap holds only while a frame finishes within this 1 s; a longer frame lets the call
            // run first.
            Invoke("TopEnemyInvoke2", 1f);
            startInsEnemy2 = false;
        }
        else
        {
            // Point 2's counter is count1, following the one-behind numbering of the count fields.
            if (count1 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke2");
        }

        if (enemyIns3 == null && startInsEnemy3)
        {
            // A 6 s delay, shared with point 18.
            Invoke("TopEnemyInvoke3", 6f);
            startInsEnemy3 = false;
        }
        else
        {
            if (count2 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke3");
        }

        if (enemyIns4 == null && startInsEnemy4)
        {
            Invoke("TopEnemyInvoke4", 12f);
            startInsEnemy4 = false;
        }
        else
        {
            if (count3 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke4");
        }

        if (enemyIns5 == null && startInsEnemy5)
        {
            // A 9 s delay, as at points 13 and 20.
            Invoke("TopEnemyInvoke5", 9f);
            startInsEnemy5 = false;
        }
        else
        {
            if (count4 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke5");
        }

        if (enemyIns6 == null && startInsEnemy6)
        {
            // An 18 s delay, as at points 14 and 23.
            Invoke("TopEnemyInvoke6", 18f);
            startInsEnemy6 = false;
        }
        else
        {
            if (count5 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke6");
        }

        if (enemyIns7 == null && startInsEnemy7)
        {
            Invoke("TopEnemyInvoke7", 4f);
            startInsEnemy7 = false;
        }
        else
        {
            if (count6 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke7");
        }

        if (enemyIns8 == null && startInsEnemy8)
        {
            // Point 8 waits 22 s, the longest delay, shared only with points 15 and 24.
            Invoke("TopEnemyInvoke8", 22f);
            startInsEnemy8 = false;
        }
        else
        {
            if (count7 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke8");
        }

        if (enemyIns9 == null && startInsEnemy9)
        {
            Invoke("TopEnemyInvoke9", 4f);
            startInsEnemy9 = false;
        }
        else
        {
            if (count8 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke9");
        }

        if (enemyIns10 == null && startInsEnemy10)
        {
            // A 15 s delay, shared with point 17.
            Invoke("TopEnemyInvoke10", 15f);
            startInsEnemy10 = false;
        }
        else
        {
            if (count9 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke10");
        }

        if (enemyIns11 == null && startInsEnemy11)
        {
            Invoke("TopEnemyInvoke11", 12f);
            startInsEnemy11 = false;
        }
        else
        {
            if (count10 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke11");
        }

        if (enemyIns12 == null && startInsEnemy12)
        {
            Invoke("TopEnemyInvoke12", 4f);
            startInsEnemy12 = false;
        }
        else
        {
            if (count11 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke12");
        }

        if (enemyIns13 == null && startInsEnemy13)
        {
            Invoke("TopEnemyInvoke13", 9f);
            startInsEnemy13 = false;
        }
        else
        {
            if (count12 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke13");
        }

        if (enemyIns14 == null && startInsEnemy14)
        {
            Invoke("TopEnemyInvoke14", 18f);
            startInsEnemy14 = false;
        }
        else
        {
            if (count13 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke14");
        }

        if (enemyIns15 == null && startInsEnemy15)
        {
            Invoke("TopEnemyInvoke15", 22f);
            startInsEnemy15 = false;
        }
        else
        {
            if (count14 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke15");
        }

        if (enemyIns16 == null && startInsEnemy16)
        {
            Invoke("TopEnemyInvoke16", 4f);
            startInsEnemy16 = false;
        }
        else
        {
            if (count15 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke16");
        }

        if (enemyIns17 == null && startInsEnemy17)
        {
            Invoke("TopEnemyInvoke17", 15f);
            startInsEnemy17 = false;
        }
        else
        {
            if (count16 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke17");
        }

        if (enemyIns18 == null && startInsEnemy18)
        {
            Invoke("TopEnemyInvoke18", 6f);
            startInsEnemy18 = false;
        }
        else
        {
            if (count17 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke18");
        }

        if (enemyIns19 == null && startInsEnemy19)
        {
            Invoke("TopEnemyInvoke19", 4f);
            startInsEnemy19 = false;
        }
        else
        {
            if (count18 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke19");
        }

        if (enemyIns20 == null && startInsEnemy20)
        {
            Invoke("TopEnemyInvoke20", 9f);
            startInsEnemy20 = false;
        }
        else
        {
            if (count19 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke20");
        }

        if (enemyIns21 == null && startInsEnemy21)
        {
            // A 12 s delay, as at points 4, 11 and 25.
            Invoke("TopEnemyInvoke21", 12f);
            startInsEnemy21 = false;
        }
        else
        {
            if (count20 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke21");
        }

        if (enemyIns22 == null && startInsEnemy22)
        {
            Invoke("TopEnemyInvoke22", 4f);
            startInsEnemy22 = false;
        }
        else
        {
            if (count21 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke22");
        }

        if (enemyIns23 == null && startInsEnemy23)
        {
            Invoke("TopEnemyInvoke23", 18f);
            startInsEnemy23 = false;
        }
        else
        {
            if (count22 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke23");
        }

        if (enemyIns24 == null && startInsEnemy24)
        {
            Invoke("TopEnemyInvoke24", 22f);
            startInsEnemy24 = false;
        }
        else
        {
            if (count23 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke24");
        }

        if (enemyIns25 == null && startInsEnemy25)
        {
            Invoke("TopEnemyInvoke25", 12f);
            startInsEnemy25 = false;
        }
        else
        {
            if (count24 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke25");
        }

        if (enemyIns26 == null && startInsEnemy26)
        {
            // Point 26 is the only point with an 8 s delay.
            Invoke("TopEnemyInvoke26", 8f);
            startInsEnemy26 = false;
        }
        else
        {
            if (count25 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke26");
        }

        if (enemyIns27 == null && startInsEnemy27)
        {
            // Invoke and CancelInvoke find the method by this string at run time, so it must match
            // the method name exactly. Renaming a method without updating its strings stops that
            // point respawning, with no compile error.
            Invoke("TopEnemyInvoke27", 4f);
            startInsEnemy27 = false;
        }
        else
        {
            // The last cap check. CancelInvoke removes every pending call with this name on this
            // component, and because the flag is never re-armed afterwards, point 27 stays empty
            // from here on.
            if (count26 >= enemyLimit)
                CancelInvoke("TopEnemyInvoke27");
        }

    }

    /// <summary>
    /// Called only through Invoke from Update, after point 1's delay. It looks up the origin again
    /// instead of reusing a stored position, so the replacement appears wherever Enemy_Origin_pt1
    /// is at that moment. The same lookup failure as in Start applies if that object is gone or
    /// inactive.
    /// </summary>
    public virtual void TopEnemyInvoke1()
    {
        enemyIns1 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy1, UnityEngine.GameObject.Find("Enemy_Origin_pt1").transform.position, UnityEngine.Quaternion.identity);
        // Re-arms the point so that the next destruction of this new clone schedules another call;
        // Update still decides on the following frame whether that call is kept.
        startInsEnemy1 = true;
        // Counted after the spawn, so count equals the number of respawns already made, and Update
        // reads it on its next pass.
        count++;
    }

    public virtual void TopEnemyInvoke2()
    {
        // Same steps as TopEnemyInvoke1, here for point 2, which keeps its tally in count1.
        enemyIns2 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy2, UnityEngine.GameObject.Find("Enemy_Origin_pt2").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy2 = true;
        count1++;
    }

    public virtual void TopEnemyInvoke3()
    {
        enemyIns3 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy3, UnityEngine.GameObject.Find("Enemy_Origin_pt3").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy3 = true;
        count2++;
    }

    public virtual void TopEnemyInvoke4()
    {
        enemyIns4 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy4, UnityEngine.GameObject.Find("Enemy_Origin_pt4").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy4 = true;
        count3++;
    }

    public virtual void TopEnemyInvoke5()
    {
        enemyIns5 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy5, UnityEngine.GameObject.Find("Enemy_Origin_pt5").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy5 = true;
        count4++;
    }

    public virtual void TopEnemyInvoke6()
    {
        enemyIns6 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy6, UnityEngine.GameObject.Find("Enemy_Origin_pt6").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy6 = true;
        count5++;
    }

    public virtual void TopEnemyInvoke7()
    {
        // Point 7 shares the 4 s delay with points 1, 9, 12, 16, 19, 22 and 27, but each of them
        // runs on its own schedule and counter.
        enemyIns7 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy7, UnityEngine.GameObject.Find("Enemy_Origin_pt7").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy7 = true;
        count6++;
    }

    public virtual void TopEnemyInvoke8()
    {
        enemyIns8 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy8, UnityEngine.GameObject.Find("Enemy_Origin_pt8").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy8 = true;
        count7++;
    }

    public virtual void TopEnemyInvoke9()
    {
        enemyIns9 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy9, UnityEngine.GameObject.Find("Enemy_Origin_pt9").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy9 = true;
        count8++;
    }

    public virtual void TopEnemyInvoke10()
    {
        enemyIns10 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy10, UnityEngine.GameObject.Find("Enemy_Origin_pt10").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy10 = true;
        count9++;
    }

    public virtual void TopEnemyInvoke11()
    {
        // Point 11 respawns 12 s after its clone is destroyed and records each respawn in count10.
        enemyIns11 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy11, UnityEngine.GameObject.Find("Enemy_Origin_pt11").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy11 = true;
        count10++;
    }

    public virtual void TopEnemyInvoke12()
    {
        enemyIns12 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy12, UnityEngine.GameObject.Find("Enemy_Origin_pt12").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy12 = true;
        count11++;
    }

    public virtual void TopEnemyInvoke13()
    {
        enemyIns13 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy13, UnityEngine.GameObject.Find("Enemy_Origin_pt13").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy13 = true;
        count12++;
    }

    public virtual void TopEnemyInvoke14()
    {
        enemyIns14 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy14, UnityEngine.GameObject.Find("Enemy_Origin_pt14").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy14 = true;
        count13++;
    }

    public virtual void TopEnemyInvoke15()
    {
        enemyIns15 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy15, UnityEngine.GameObject.Find("Enemy_Origin_pt15").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy15 = true;
        count14++;
    }

    public virtual void TopEnemyInvoke16()
    {
        enemyIns16 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy16, UnityEngine.GameObject.Find("Enemy_Origin_pt16").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy16 = true;
        count15++;
    }

    public virtual void TopEnemyInvoke17()
    {
        // Point 17's call, scheduled with a 15 s delay. Like every TopEnemyInvoke method it is
        // public, so calling it directly also spawns and counts, without waiting for the delay.
        enemyIns17 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy17, UnityEngine.GameObject.Find("Enemy_Origin_pt17").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy17 = true;
        count16++;
    }

    public virtual void TopEnemyInvoke18()
    {
        enemyIns18 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy18, UnityEngine.GameObject.Find("Enemy_Origin_pt18").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy18 = true;
        count17++;
    }

    public virtual void TopEnemyInvoke19()
    {
        enemyIns19 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy19, UnityEngine.GameObject.Find("Enemy_Origin_pt19").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy19 = true;
        count18++;
    }

    public virtual void TopEnemyInvoke20()
    {
        enemyIns20 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy20, UnityEngine.GameObject.Find("Enemy_Origin_pt20").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy20 = true;
        count19++;
    }

    public virtual void TopEnemyInvoke21()
    {
        // Point 21 respawns 12 s after its clone is destroyed and records each respawn in count20.
        enemyIns21 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy21, UnityEngine.GameObject.Find("Enemy_Origin_pt21").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy21 = true;
        count20++;
    }

    public virtual void TopEnemyInvoke22()
    {
        enemyIns22 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy22, UnityEngine.GameObject.Find("Enemy_Origin_pt22").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy22 = true;
        count21++;
    }

    public virtual void TopEnemyInvoke23()
    {
        enemyIns23 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy23, UnityEngine.GameObject.Find("Enemy_Origin_pt23").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy23 = true;
        count22++;
    }

    public virtual void TopEnemyInvoke24()
    {
        enemyIns24 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy24, UnityEngine.GameObject.Find("Enemy_Origin_pt24").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy24 = true;
        count23++;
    }

    public virtual void TopEnemyInvoke25()
    {
        enemyIns25 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy25, UnityEngine.GameObject.Find("Enemy_Origin_pt25").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy25 = true;
        count24++;
    }

    public virtual void TopEnemyInvoke26()
    {
        enemyIns26 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy26, UnityEngine.GameObject.Find("Enemy_Origin_pt26").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy26 = true;
        count25++;
    }

    public virtual void TopEnemyInvoke27()
    {
        // The last point, respawned at Enemy_Origin_pt27 with its tally in count26, the final
        // entry of the one-behind numbering.
        enemyIns27 = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(enemy27, UnityEngine.GameObject.Find("Enemy_Origin_pt27").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy27 = true;
        count26++;
    }
}
