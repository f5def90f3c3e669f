/*
 * Controls one marine that runs to a fixed destination point and then fires at the player from
 * there. Update first checks for a dying animation on this object and, if one is playing, freezes
 * the body. Otherwise it compares the player's distance to an activation radius, measured between
 * two separate marker transforms. Inside that radius the marine moves toward destPoint, or calls
 * Attack once it is within attackDist of the point. Attack turns toward the player, raycasts and
 * takes small amounts of health every frame the attack animation plays. Sounds and muzzle sparks
 * are scheduled with Invoke, and the isZombieRun and isZombieHit flags keep duplicates from piling
 * up.
 */
using UnityEngine;
using System.Collections;

public class MarineTroopHitDownToRun : MonoBehaviour {
	
	public GamePlay agent;
	/// <summary>
	/// Static, shared by every marine of this class; it is cleared while moving and set true on
	/// about one in five attack frames.
	/// </summary>
	public static bool isZombieHitPlayer = false;
	
	public Transform player;
	public float attackDist = 5.0f;
	public float reloadDistance = 5.0f;
	public int zombieActivationDistance = 30;
	
	public AnimationClip ReloadAnim;
	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip idleAnim;
	public AnimationClip StandToSquadAnim;
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public AudioClip playerHit1;
	public AudioClip playerHit2;
	
	public Transform model;
	
	private Transform _me;
        
	private float tempspeed;
	/// <summary>
	/// Current forward speed in units per second; Start copies it into tempspeed so it can be
	/// restored after Attack sets it to 0.
	/// </summary>
	private float localSpeed = 5.0f;
	private float damage = 0.5f;
	
	private bool isZombieHit = false;
	private bool isZombieRun = false;
	public bool isDrawBloodTexture = false;
	/// <summary>
	/// Static, so a single value holds for every instance; while it is true no marine of this class
	/// moves. This class only ever clears it, in ReloadAnimStop.
	/// </summary>
	public static bool isEnemyHitDown = false;
	private bool isEnemyReloadComplete = false;
	
	public Transform zombieForDist;
	public Transform playerForDist;
	public Transform destPoint;
	private float time = 0.0f;
    private float alpha;
    public GameObject flame;
    public Transform flamePos;
	
	void Start() 
	{
		agent = FindObjectOfType(typeof(GamePlay)) as GamePlay;
		player = GameObject.Find("Player").transform;
        tempspeed = localSpeed;

        // Caches this object's transform unless one was already assigned.
        if (!_me) 
		{
            _me = transform;
        }
		
		// Movement and attack loop while the stand-to-squat and idle clips play once; the attack
		// clip is stopped so it does not start on its own.
		model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>().Stop(attackAnim.name);
		model.GetComponent<Animation>()[StandToSquadAnim.name].wrapMode = WrapMode.Once;
		model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
	}
    void Spark()
    {
        GameObject clone = Instantiate(flame, flamePos.transform.position, flamePos.transform.rotation);
        Destroy(clone, 0.06f);
    }
	void Update() {
        // Dying clips are checked on this object's own Animation, while the other clips live on
        // the model's Animation.
        if (GetComponent<Animation>().IsPlaying("Dying_squat") || GetComponent<Animation>().IsPlaying("Dying_on_back") || GetComponent<Animation>().IsPlaying("Dying_on_belt") || GetComponent<Animation>().IsPlaying("MG_Die_on_belt"))
        {
            model.GetComponent<Animation>().Stop(attackAnim.name);
            model.GetComponent<Animation>().Stop(StandToSquadAnim.name);
            model.GetComponent<Animation>().Stop(moveAnim.name);
            // Freezing every position and rotation axis keeps the dying marine from drifting or
            // tipping over.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY;

        }
        else
        {
            // Activation uses the zombieForDist and playerForDist markers, not _me and player, so
            // those markers must be assigned in the scene.
            if (Vector3.Distance(playerForDist.position, zombieForDist.position) <= zombieActivationDistance)
            {
                print(" <= zombieActivationDistance");
                // Distance is measured to destPoint, not to the player: the marine runs to a set
                // spot.
                if (Vector3.Distance(_me.position, destPoint.position) > attackDist && !isEnemyHitDown)
                {
                    print("> attackDist");
                    GetComponent<Rigidbody>().useGravity = true;
                    // While a hit or fall clip plays on the model, movement pauses and the marine
                    // stays where it is.
                    if (!model.transform.GetComponent<Animation>().IsPlaying("hit1") && !model.transform.GetComponent<Animation>().IsPlaying("fallBack") && !model.transform.GetComponent<Animation>().IsPlaying("fallToFace"))
                    {
                         

                        model.GetComponent<Animation>().Stop(attackAnim.name);
                        localSpeed = tempspeed;
                        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                        isZombieHitPlayer = false;
                        _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(destPoint.position - _me.position), Time.deltaTime * 9);
                        // Keeps only the yaw, so the marine never tilts up or down toward a higher
                        // or lower point.
                        _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                        Vector3 velocity = _me.TransformDirection(0, 0, localSpeed);
                        // Steps the body forward by localSpeed * deltaTime; at the default speed
                        // of 5 and 60 fps that is about 0.083 units a frame.
                        GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x, GetComponent<Rigidbody>().position.y, GetComponent<Rigidbody>().position.z) + velocity * Time.deltaTime);
                        model.GetComponent<Animation>().Play(moveAnim.name);
                        // Schedules a single footstep two seconds later; the flag is cleared again
                        // in Attack.
                        if (!isZombieRun)
                        {
                            isZombieRun = true;
                            Invoke("ZombieRun", 2);
                        }

                    }
                }
                else if (Vector3.Distance(_me.position, destPoint.position) <= attackDist)
                {
                    // Speed is zeroed before Attack, so the MovePosition step inside Attack adds
                    // nothing.
                    localSpeed = 0;
                    Attack();
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY;

                }
                else
                {
                    // Reached only while the marine is outside attackDist and the shared hit-down
                    // flag is set: it stops moving and only adjusts the clip layer and speed.
                    model.GetComponent<Animation>()[attackAnim.name].layer = -1;
                    localSpeed = tempspeed;
                }
            }
            else
            {
                // Outside the activation radius the marine is frozen in place.
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY;
            }
        }

		
	}
	void Attack() {
		
		// Turns toward the player on yaw only; it moves only if localSpeed is not zero.
		_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
		_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
		Vector3 velocity = _me.TransformDirection(0, 0, localSpeed);
		GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x, GetComponent<Rigidbody>().position.y, GetComponent<Rigidbody>().position.z) + velocity * Time.deltaTime);
		
		// Stands the model's capsule upright along its Y axis and moves its centre for the attack
		// pose.
		model.GetComponent<CapsuleCollider>().direction = 1;
		Vector3 center = new Vector3(0f, 1f, 0.14f);
		
		model.GetComponent<CapsuleCollider>().center = center;
		
		// StopAll cuts any other clip on the model, so only the attack clip plays.
		model.GetComponent<Animation>().Play(attackAnim.name, PlayMode.StopAll);
        isZombieRun = false;
		
		if (model.GetComponent<Animation>().IsPlaying(attackAnim.name))
        {

            // Runs every attack frame, so a new spark is queued each frame, half a second behind.
            Invoke("Spark", 0.5f);

            Vector3 forward = player.position - transform.position;
			RaycastHit hit = new RaycastHit();
			// An int range that excludes the upper bound gives 0 to 4, so nr == 0 occurs on about
			// one attack frame in five.
			int nr = Random.Range(0, 5);
			// The ray starts 0.2 units above the pivot, presumably to clear the ground; it has no
			// length limit.
			if (Physics.Raycast(transform.position + new Vector3(0, 0.2f,0), forward, out hit)) {
                
                if (hit.collider.tag == "Player" || hit.collider.tag == "MainCamera")
                {
                        // Health drops by 0.9 on every frame the ray reaches the player, which at
                        // 60 fps is about 54 per second.
                        agent.playerHealth -= 0.9f;
                    
                }

                if

                 (nr == 0) 
				{
					isZombieHitPlayer = true;
					
					Vector3 ray = hit.point - transform.position;
                    Vector3 newVect = Vector3.Reflect(ray, hit.normal);
                   
					Debug.DrawLine(transform.position,hit.point,Color.red);
                    Debug.DrawRay(hit.point, newVect, Color.green);	
					// At most one hit sound is pending: the flag is cleared in PlayAudioClip when
					// the sound fires.
					if(!isZombieHit) {
						isZombieHit = true;
						Invoke("SoliderHitPlayer", 1.3f);
					}
					
				}
			}
		}
	}
    /// <summary>
    /// Crossfades into the squat on this object's Animation, waits 0.6 seconds, stops the squat on
    /// the model, then crossfades into the attack and queues a spark.
    /// </summary>
    IEnumerator AttackAnimation()
    {

        GetComponent<Animation>().CrossFade(StandToSquadAnim.name);
        yield return new WaitForSeconds(0.6f);
        model.GetComponent<Animation>().Stop(StandToSquadAnim.name);
        GetComponent<Animation>().CrossFade(attackAnim.name);
        Invoke("Spark", 0.5f);
        
        yield return new WaitForSeconds(GetComponent<Animation>()[attackAnim.name].length );
    }
	void SoliderHitPlayer() {
		PlayAudioClip(zombieAttack1, transform.position, 0.7f);
	}
	
	void ZombieRun() {
		GetComponent<AudioSource>().PlayOneShot(zombieFootStep);
	}
	
	void ReloadAnimStop() {
		isEnemyHitDown = false;
		model.GetComponent<Animation>().Stop(ReloadAnim.name);
	}
	
	/// <summary>
	/// Plays the clip twice: once from a temporary object at the given position with a 20-unit min
	/// distance, and once on this object's AudioSource at volume scale 2. The temporary object is
	/// destroyed after the clip length. Clearing isZombieHit then allows the next hit sound.
	/// </summary>
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume) {
		GameObject audioObject = new GameObject ("One shot audio");
		audioObject.transform.position = position;
		AudioSource newAudio = audioObject.AddComponent<AudioSource> ();
		newAudio.clip = clip;
		newAudio.volume = volume;
		
		newAudio.minDistance = 20;
		newAudio.Play();
		GetComponent<AudioSource>().PlayOneShot(clip, 2);
		Destroy(audioObject, clip.length);
		isZombieHit = false;
	}
}
