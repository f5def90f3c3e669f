/*
 * Spawns one enemy from each of 27 prefab fields at the position of a matching numbered scene
 * object when the component starts. It then watches each spawned instance and respawns it after a
 * per-slot delay once it has been destroyed. Each slot is a parallel set made of a prefab field,
 * an instance reference, a pending flag, a respawn counter and a TopEnemy2Invoke method, tied
 * together only by their numbering. Update schedules the respawn through Unity's name-based
 * Invoke, and the invoked method creates the new instance, re-arms the flag and increments the
 * counter. Once a slot's counter reaches enemyLimit, Update cancels that slot's pending respawn,
 * so the slot stops refilling.
 */
using UnityEngine;

[System.Serializable]
public class Instantiate : MonoBehaviour {

	/// <summary>
	/// Respawn counters, one per slot, offset by one from the slot numbers: acount counts respawns
	/// of slot 1, acount1 of slot 2, and so on. Each counter is only incremented in its
	/// TopEnemy2Invoke method and compared with enemyLimit in Update, and nothing in this class
	/// resets them.
	/// </summary>
	private int acount = 0;
	private int acount1 = 0;
	private int acount2 = 0;
	private int acount3 = 0;
	private int acount4 = 0;
	private int acount5 = 0;
	private int acount6 = 0;
	private int acount7 = 0;
	private int acount8 = 0;
	private int acount9 = 0;
	private int acount10 = 0;

	/// <summary>
	/// The same off-by-one mapping continues here, ending with acount26 for slot 27.
	/// </summary>
	private int acount11 = 0;
	private int acount12 = 0;
	private int acount13 = 0;
	private int acount14 = 0;
	private int acount15 = 0;
	private int acount16 = 0;
	private int acount17 = 0;
	private int acount18 = 0;
	private int acount19 = 0;
	private int acount20 = 0;
	private int acount21 = 0;
	private int acount22 = 0;
	private int acount23 = 0;
	private int acount24 = 0;
	private int acount25 = 0;
	private int acount26 = 0;

	/// <summary>
	/// Maximum number of respawns per slot, not counting the spawn in Start. With the default of 2,
	/// a slot is filled three times in total: once in Start and twice by its invoke method. A value
	/// of 0 stops every slot from respawning, because the first scheduled respawn is cancelled on
	/// the next frame.
	/// </summary>
	public int enemyLimit= 2;


    /// <summary>
    /// Prefabs assigned in the Inspector; aenemyN is spawned at Enemy_OriginN's counterpart
    /// Enemy_Origin2_ptN and its instance is stored in enemy2InsN.
    /// </summary>
    public GameObject aenemy1;
    public GameObject aenemy2;
    public GameObject aenemy3;
    public GameObject aenemy4;
    public GameObject aenemy5;
    public GameObject aenemy6;
    public GameObject aenemy7;
    public GameObject aenemy8;
    public GameObject aenemy9;
    public GameObject aenemy10;
    public GameObject aenemy11;
    public GameObject aenemy12;
    public GameObject aenemy13;
    public GameObject aenemy14;
    public GameObject aenemy15;
    public GameObject aenemy16;
    public GameObject aenemy17;
    public GameObject aenemy18;
    public GameObject aenemy19;
    public GameObject aenemy20;
    public GameObject aenemy21;
    public GameObject aenemy22;
    public GameObject aenemy23;
    public GameObject aenemy24;
    public GameObject aenemy25;
    public GameObject aenemy26;
    public GameObject aenemy27;
	/// <summary>
	/// Live instance per slot. Update relies on Unity's overloaded == so that a destroyed instance
	/// compares equal to null, which is what triggers a respawn.
	/// </summary>
	GameObject enemy2Ins1;
	GameObject enemy2Ins2;
	GameObject enemy2Ins3;
	GameObject enemy2Ins4;
	GameObject enemy2Ins5;
	GameObject enemy2Ins6;
	GameObject enemy2Ins7;
	GameObject enemy2Ins8;
	GameObject enemy2Ins9;
	GameObject enemy2Ins10;
	GameObject enemy2Ins11;
	GameObject enemy2Ins12;
	GameObject enemy2Ins13;
	GameObject enemy2Ins14;
	GameObject enemy2Ins15;
	GameObject enemy2Ins16;
	GameObject enemy2Ins17;
	GameObject enemy2Ins18;
	GameObject enemy2Ins19;
	GameObject enemy2Ins20;
	GameObject enemy2Ins21;
	GameObject enemy2Ins22;
	GameObject enemy2Ins23;
	GameObject enemy2Ins24;
	GameObject enemy2Ins25;
	GameObject enemy2Ins26;
	GameObject enemy2Ins27;

	/// <summary>
	/// True while no respawn is pending for the slot. Update clears it when it schedules the
	/// invoke, and the invoke method sets it back. If the invoke is cancelled, the flag stays
	/// false, and the slot is never scheduled again.
	/// </summary>
	bool startIns2Enemy1 = true;
	bool startIns2Enemy2 = true;
	bool startIns2Enemy3 = true;
	bool startIns2Enemy4 = true;
	bool startIns2Enemy5 = true;
	bool startIns2Enemy6 = true;
	bool startIns2Enemy7 = true;
	bool startIns2Enemy8 = true;
	bool startIns2Enemy9 = true;
	bool startIns2Enemy10 = true;
	bool startIns2Enemy11 = true;
	bool startIns2Enemy12 = true;
	bool startIns2Enemy13 = true;
	bool startIns2Enemy14 = true;
	bool startIns2Enemy15 = true;
	bool startIns2Enemy16 = true;
	bool startIns2Enemy17 = true;
	bool startIns2Enemy18 = true;
	bool startIns2Enemy19 = true;
	bool startIns2Enemy20 = true;
	bool startIns2Enemy21 = true;
	bool startIns2Enemy22 = true;
	bool startIns2Enemy23 = true;
	bool startIns2Enemy24 = true;
	bool startIns2Enemy25 = true;
	bool startIns2Enemy26 = true;
	bool startIns2Enemy27 = true;



    // Use this for initialization
    public void Start () 
	{
		// Spawns the initial set with no rotation. GameObject.Find looks each spawn point up by
		// name, so every Enemy_Origin2_ptN object must exist and be active when this runs.
		// Otherwise reading .transform throws, and the remaining lines of Start are not reached.
		enemy2Ins1 = Instantiate(aenemy1,GameObject.Find("Enemy_Origin2_pt1").transform.position,Quaternion.identity);
        enemy2Ins2 = Instantiate(aenemy2,GameObject.Find("Enemy_Origin2_pt2").transform.position,Quaternion.identity);
        enemy2Ins3 = Instantiate(aenemy3,GameObject.Find("Enemy_Origin2_pt3").transform.position,Quaternion.identity);
        enemy2Ins4 = Instantiate(aenemy4,GameObject.Find("Enemy_Origin2_pt4").transform.position,Quaternion.identity);
        enemy2Ins5 = Instantiate(aenemy5,GameObject.Find("Enemy_Origin2_pt5").transform.position,Quaternion.identity);
        enemy2Ins6 = Instantiate(aenemy6,GameObject.Find("Enemy_Origin2_pt6").transform.position,Quaternion.identity);
        enemy2Ins7 = Instantiate(aenemy7,GameObject.Find("Enemy_Origin2_pt7").transform.position,Quaternion.identity);
        enemy2Ins8 = Instantiate(aenemy8,GameObject.Find("Enemy_Origin2_pt8").transform.position,Quaternion.identity);
        enemy2Ins9 = Instantiate(aenemy9,GameObject.Find("Enemy_Origin2_pt9").transform.position,Quaternion.identity);
        enemy2Ins10 = Instantiate(aenemy10,GameObject.Find("Enemy_Origin2_pt10").transform.position,Quaternion.identity);
        enemy2Ins11 = Instantiate(aenemy11,GameObject.Find("Enemy_Origin2_pt11").transform.position,Quaternion.identity);
        enemy2Ins12 = Instantiate(aenemy12,GameObject.Find("Enemy_Origin2_pt12").transform.position,Quaternion.identity);
        enemy2Ins13 = Instantiate(aenemy13,GameObject.Find("Enemy_Origin2_pt13").transform.position,Quaternion.identity);
        enemy2Ins14 = Instantiate(aenemy14,GameObject.Find("Enemy_Origin2_pt14").transform.position,Quaternion.identity);
        enemy2Ins15 = Instantiate(aenemy15,GameObject.Find("Enemy_Origin2_pt15").transform.position,Quaternion.identity);
        enemy2Ins16 = Instantiate(aenemy16,GameObject.Find("Enemy_Origin2_pt16").transform.position,Quaternion.identity);
        enemy2Ins17 = Instantiate(aenemy17,GameObject.Find("Enemy_Origin2_pt17").transform.position,Quaternion.identity);
        enemy2Ins18 = Instantiate(aenemy18,GameObject.Find("Enemy_Origin2_pt18").transform.position,Quaternion.identity);
        enemy2Ins19 = Instantiate(aenemy19,GameObject.Find("Enemy_Origin2_pt19").transform.position,Quaternion.identity);
        enemy2Ins20 = Instantiate(aenemy20,GameObject.Find("Enemy_Origin2_pt20").transform.position,Quaternion.identity);
        enemy2Ins21 = Instantiate(aenemy21,GameObject.Find("Enemy_Origin2_pt21").transform.position,Quaternion.identity);
        enemy2Ins22 = Instantiate(aenemy22,GameObject.Find("Enemy_Origin2_pt22").transform.position,Quaternion.identity);
        enemy2Ins23 = Instantiate(aenemy23,GameObject.Find("Enemy_Origin2_pt23").transform.position,Quaternion.identity);
        enemy2Ins24 = Instantiate(aenemy24,GameObject.Find("Enemy_Origin2_pt24").transform.position,Quaternion.identity);
        enemy2Ins25 = Instantiate(aenemy25,GameObject.Find("Enemy_Origin2_pt25").transform.position,Quaternion.identity);
        enemy2Ins26 = Instantiate(aenemy26,GameObject.Find("Enemy_Origin2_pt26").transform.position,Quaternion.identity);
        enemy2Ins27 = Instantiate(aenemy27,GameObject.Find("Enemy_Origin2_pt27").transform.position,Quaternion.identity);
    }

	// Update is called once per frame
	public void Update () 
	{
		// Each of the 27 blocks below runs the same logic for one slot. When the instance is gone
		// and no respawn is pending, the block schedules the slot's invoke and clears the flag.
		// Otherwise, if the slot's counter has reached enemyLimit, it cancels any pending invoke
		// by name. Because the else branch runs only when the first branch is skipped, a slot at
		// its limit still schedules one more respawn on destruction. That invoke is cancelled on
		// the following Update, before it fires unless that frame lasts longer than the delay.
		if (enemy2Ins1 == null && startIns2Enemy1)
		{
			// The delay is in seconds and differs per slot. Invoke finds the method by its string
			// name, so renaming a TopEnemy2Invoke method without changing this string makes the
			// respawn fail at run time with no compile error.
			Invoke("TopEnemy2Invoke1",4);
			// Clearing the flag keeps later frames, in which the instance is still null, from
			// scheduling a second invoke for the same slot.
			startIns2Enemy1 = false;
		}
		else if (acount >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke1");
		// Slot 2 pairs with acount1. Trace with enemyLimit 2: after the first destruction it
		// respawns about 1 second later and acount1 becomes 1. After the second, it respawns and
		// acount1 becomes 2. After the third, the invoke is scheduled and then cancelled next
		// frame, and the slot stays empty.
		if (enemy2Ins2 == null && startIns2Enemy2)
		{
			Invoke("TopEnemy2Invoke2",1);
			startIns2Enemy2 = false;
		}
		else if (acount1 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke2");
		if (enemy2Ins3 == null && startIns2Enemy3)
		{
			Invoke("TopEnemy2Invoke3",1);
			startIns2Enemy3 = false;
		}
		else if (acount2 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke3");
		// A longer delay such as 12 seconds lets no extra spawn through, since a slot at its limit
		// has its pending invoke cancelled on the very next Update.
		if (enemy2Ins4 == null && startIns2Enemy4)
		{
			Invoke("TopEnemy2Invoke4",12);
			startIns2Enemy4 = false;
		}
		else if (acount3 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke4");
		if (enemy2Ins5 == null && startIns2Enemy5)
		{
			Invoke("TopEnemy2Invoke5",9);
			startIns2Enemy5 = false;
		}
		else if (acount4 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke5");
		if (enemy2Ins6 == null && startIns2Enemy6)
		{
			Invoke("TopEnemy2Invoke6",18);
			startIns2Enemy6 = false;
		}
		else if (acount5 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke6");
		if (enemy2Ins7 == null && startIns2Enemy7)
		{
			Invoke("TopEnemy2Invoke7",4);
			startIns2Enemy7 = false;
		}
		else if (acount6 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke7");
		if (enemy2Ins8 == null && startIns2Enemy8)
		{
			Invoke("TopEnemy2Invoke8",22);
			startIns2Enemy8 = false;
		}
		else if (acount7 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke8");
		if (enemy2Ins9 == null && startIns2Enemy9)
		{
			Invoke("TopEnemy2Invoke9",4);
			startIns2Enemy9 = false;
		}
		else if (acount8 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke9");
		if (enemy2Ins10 == null && startIns2Enemy10)
		{
			Invoke("TopEnemy2Invoke10",15);
			startIns2Enemy10 = false;
		}
		else if (acount9 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke10");
		if (enemy2Ins11 == null && startIns2Enemy11)
		{
			Invoke("TopEnemy2Invoke11",12);
			startIns2Enemy11 = false;
		}
		else if (acount10 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke11");
		// The blank line before the else below does not change the pairing; that else still
		// belongs to this if, and is checked against acount11.
		if (enemy2Ins12 == null && startIns2Enemy12)
		{
			Invoke("TopEnemy2Invoke12",4);
			startIns2Enemy12 = false;
		}

		else if (acount11 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke12");
		// While the instance is alive and the counter is at the limit, this cancel also runs every
		// frame with nothing pending.
		if (enemy2Ins13 == null && startIns2Enemy13)
		{
			Invoke("TopEnemy2Invoke13",9);
			startIns2Enemy13 = false;
		}
		else if (acount12 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke13");
		if (enemy2Ins14 == null && startIns2Enemy14)
		{
			Invoke("TopEnemy2Invoke14",18);
			startIns2Enemy14 = false;
		}
		else if (acount13 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke14");
		if (enemy2Ins15 == null && startIns2Enemy15)
		{
			Invoke("TopEnemy2Invoke15",22);
			startIns2Enemy15 = false;
		}
		else if (acount14 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke15");
		if (enemy2Ins16 == null && startIns2Enemy16)
		{
			Invoke("TopEnemy2Invoke16",4);
			startIns2Enemy16 = false;
		}
		else if (acount15 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke16");
		if (enemy2Ins17 == null && startIns2Enemy17)
		{
			Invoke("TopEnemy2Invoke17",15);
			startIns2Enemy17 = false;
		}
		else if (acount16 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke17");
		// Slot 18 pairs with acount17 and waits 6 seconds, the only slot with that delay.
		if (enemy2Ins18 == null && startIns2Enemy18)
		{
			Invoke("TopEnemy2Invoke18",6);
			startIns2Enemy18 = false;
		}
		else if (acount17 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke18");
		if (enemy2Ins19 == null && startIns2Enemy19)
		{
			Invoke("TopEnemy2Invoke19",4);
			startIns2Enemy19 = false;
		}
		else if (acount18 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke19");
		if (enemy2Ins20 == null && startIns2Enemy20)
		{
			Invoke("TopEnemy2Invoke20",9);
			startIns2Enemy20 = false;
		}
		else if (acount19 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke20");
		if (enemy2Ins21 == null && startIns2Enemy21)
		{
			Invoke("TopEnemy2Invoke21",12);
			startIns2Enemy21 = false;
		}
		else if (acount20 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke21");
		if (enemy2Ins22 == null && startIns2Enemy22)
		{
			Invoke("TopEnemy2Invoke22",4);
			startIns2Enemy22 = false;
		}
		else if (acount21 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke22");
		if (enemy2Ins23 == null && startIns2Enemy23)
		{
			Invoke("TopEnemy2Invoke23",18);
			startIns2Enemy23 = false;
		}
		else if (acount22 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke23");
		if (enemy2Ins24 == null && startIns2Enemy24)
		{
			Invoke("TopEnemy2Invoke24",22);
			startIns2Enemy24 = false;
		}
		else if (acount23 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke24");
		if (enemy2Ins25 == null && startIns2Enemy25)
		{
			Invoke("TopEnemy2Invoke25",12);
			startIns2Enemy25 = false;
		}
		else if (acount24 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke25");
		if (enemy2Ins26 == null && startIns2Enemy26)
		{
			Invoke("TopEnemy2Invoke26",8);
			startIns2Enemy26 = false;
		}
		else if (acount25 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke26");
		// The final slot pairs with acount26, the highest counter field.
		if (enemy2Ins27 == null && startIns2Enemy27)
		{
			Invoke("TopEnemy2Invoke27",4);
			startIns2Enemy27 = false;
		}
		else if (acount26 >= enemyLimit)
			CancelInvoke("TopEnemy2Invoke27");
	}

	/// <summary>
	/// Respawn callback for slot 1, run by Invoke from Update after the delay. It stores the new
	/// instance back in enemy2Ins1 so Update can detect its next destruction, re-arms the flag, and
	/// counts the respawn toward enemyLimit.
	/// </summary>
	public void TopEnemy2Invoke1()
	{
        // The spawn point is looked up by name again here, so the enemy reappears wherever that
        // object is now, and the object must still exist.
        enemy2Ins1 = Instantiate(aenemy1, GameObject.Find("Enemy_Origin2_pt1").transform.position, Quaternion.identity);
        // Re-arming only after the new instance exists means Update cannot schedule another
        // respawn until this one has happened.
        startIns2Enemy1 = true;
		// The counter rises only on an actual respawn, so a cancelled invoke leaves it unchanged.
		acount++;

	}
	/// <summary>
	/// Slots 2 to 27 repeat slot 1's pattern. Only the slot number and the counter change, and the
	/// counter name carries a number one lower than the slot (acount1 here).
	/// </summary>
	public void TopEnemy2Invoke2()
	{
        enemy2Ins2 = Instantiate(aenemy2, GameObject.Find("Enemy_Origin2_pt2").transform.position, Quaternion.identity);
        startIns2Enemy2 = true;
		// Update compares this with enemyLimit in the block for enemy2Ins2.
		acount1++;
		
	}
	public void TopEnemy2Invoke3()
	{
        enemy2Ins3 = Instantiate(aenemy3, GameObject.Find("Enemy_Origin2_pt3").transform.position, Quaternion.identity);
        startIns2Enemy3 = true;
		acount2++;
		
	}
	public void TopEnemy2Invoke4()
	{
        enemy2Ins4 = Instantiate(aenemy4, GameObject.Find("Enemy_Origin2_pt4").transform.position, Quaternion.identity);
        startIns2Enemy4 = true;
		acount3++;
		
	}
	public void TopEnemy2Invoke5()
	{
        enemy2Ins5 = Instantiate(aenemy5, GameObject.Find("Enemy_Origin2_pt5").transform.position, Quaternion.identity);
        startIns2Enemy5 = true;
		acount4++;
		
	}
	public void TopEnemy2Invoke6()
	{
        enemy2Ins6 = Instantiate(aenemy6, GameObject.Find("Enemy_Origin2_pt6").transform.position, Quaternion.identity);
        startIns2Enemy6 = true;
		acount5++;
		
	}
	public void TopEnemy2Invoke7()
	{
        enemy2Ins7 = Instantiate(aenemy7, GameObject.Find("Enemy_Origin2_pt7").transform.position, Quaternion.identity);
        startIns2Enemy7 = true;
		acount6++;
		
	}
	public void TopEnemy2Invoke8()
	{
        enemy2Ins8 = Instantiate(aenemy8, GameObject.Find("Enemy_Origin2_pt8").transform.position, Quaternion.identity);
        startIns2Enemy8 = true;
		acount7++;
		
	}
	public void TopEnemy2Invoke9()
	{
        enemy2Ins9 = Instantiate(aenemy9, GameObject.Find("Enemy_Origin2_pt9").transform.position, Quaternion.identity);
        startIns2Enemy9 = true;
		acount8++;
		
	}
	public void TopEnemy2Invoke10()
	{
        enemy2Ins10 = Instantiate(aenemy10, GameObject.Find("Enemy_Origin2_pt10").transform.position, Quaternion.identity);
        startIns2Enemy10 = true;
		acount9++;
		
	}
	public void TopEnemy2Invoke11()
	{
        enemy2Ins11 = Instantiate(aenemy11, GameObject.Find("Enemy_Origin2_pt11").transform.position, Quaternion.identity);
        startIns2Enemy11 = true;
		acount10++;
		
	}
	/// <summary>
	/// Slot 12 writes acount11, the counter Update checks in the block with the blank line before
	/// its else.
	/// </summary>
	public void TopEnemy2Invoke12()
	{
        enemy2Ins12 = Instantiate(aenemy12, GameObject.Find("Enemy_Origin2_pt12").transform.position, Quaternion.identity);
        startIns2Enemy12 = true;
		acount11++;
		
	}
	public void TopEnemy2Invoke13()
	{
        enemy2Ins13 = Instantiate(aenemy13, GameObject.Find("Enemy_Origin2_pt13").transform.position, Quaternion.identity);
        startIns2Enemy13 = true;
		acount12++;
		
	}
	public void TopEnemy2Invoke14()
	{
        enemy2Ins14 = Instantiate(aenemy14, GameObject.Find("Enemy_Origin2_pt14").transform.position, Quaternion.identity);
        startIns2Enemy14 = true;
		acount13++;
		
	}
	public void TopEnemy2Invoke15()
	{
        enemy2Ins15 = Instantiate(aenemy15, GameObject.Find("Enemy_Origin2_pt15").transform.position, Quaternion.identity);
        startIns2Enemy15 = true;
		acount14++;
		
	}
	public void TopEnemy2Invoke16()
	{
        enemy2Ins16 = Instantiate(aenemy16, GameObject.Find("Enemy_Origin2_pt16").transform.position, Quaternion.identity);
        startIns2Enemy16 = true;
		acount15++;
		
	}
	public void TopEnemy2Invoke17()
	{
        enemy2Ins17 = Instantiate(aenemy17, GameObject.Find("Enemy_Origin2_pt17").transform.position, Quaternion.identity);
        startIns2Enemy17 = true;
		acount16++;
		
	}
	/// <summary>
	/// Same as slot 1, with slot 18 incrementing acount17.
	/// </summary>
	public void TopEnemy2Invoke18()
	{
        enemy2Ins18 = Instantiate(aenemy18, GameObject.Find("Enemy_Origin2_pt18").transform.position, Quaternion.identity);
        startIns2Enemy18 = true;
		acount17++;
		
	}
	public void TopEnemy2Invoke19()
	{
        enemy2Ins19 = Instantiate(aenemy19, GameObject.Find("Enemy_Origin2_pt19").transform.position, Quaternion.identity);
        startIns2Enemy19 = true;
		acount18++;
		
	}
	public void TopEnemy2Invoke20()
	{
        enemy2Ins20 = Instantiate(aenemy20, GameObject.Find("Enemy_Origin2_pt20").transform.position, Quaternion.identity);
        startIns2Enemy20 = true;
		acount19++;
		
	}
	public void TopEnemy2Invoke21()
	{
        enemy2Ins21 = Instantiate(aenemy21, GameObject.Find("Enemy_Origin2_pt21").transform.position, Quaternion.identity);
        startIns2Enemy21 = true;
		acount20++;
		
	}
	public void TopEnemy2Invoke22()
	{
        enemy2Ins22 = Instantiate(aenemy22, GameObject.Find("Enemy_Origin2_pt22").transform.position, Quaternion.identity);
        startIns2Enemy22 = true;
		acount21++;
		
	}
	public void TopEnemy2Invoke23()
	{
        enemy2Ins23 = Instantiate(aenemy23, GameObject.Find("Enemy_Origin2_pt23").transform.position, Quaternion.identity);
        startIns2Enemy23 = true;
		acount22++;
		
	}
	public void TopEnemy2Invoke24()
	{
        enemy2Ins24 = Instantiate(aenemy24, GameObject.Find("Enemy_Origin2_pt24").transform.position, Quaternion.identity);
        startIns2Enemy24 = true;
		acount23++;
		
	}
	public void TopEnemy2Invoke25()
	{
        enemy2Ins25 = Instantiate(aenemy25, GameObject.Find("Enemy_Origin2_pt25").transform.position, Quaternion.identity);
        startIns2Enemy25 = true;
		acount24++;
		
	}
	public void TopEnemy2Invoke26()
	{
        enemy2Ins26 = Instantiate(aenemy26, GameObject.Find("Enemy_Origin2_pt26").transform.position, Quaternion.identity);
        startIns2Enemy26 = true;
		acount25++;
		
	}
	/// <summary>
	/// Callback for the final slot, scheduled by the last block of Update.
	/// </summary>
	public void TopEnemy2Invoke27()
	{
        enemy2Ins27 = Instantiate(aenemy27, GameObject.Find("Enemy_Origin2_pt27").transform.position, Quaternion.identity);
        startIns2Enemy27 = true;
		// Once this reaches enemyLimit, the slot is not refilled after enemy2Ins27 is next
		// destroyed.
		acount26++;
		
	}
}
