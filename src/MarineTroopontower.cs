/*
 * Controls a marine placed on a tower that attacks the player within reach and is held back
 * briefly the first time the player gets close. Update does nothing unless the player is within
 * the activation radius of the zombieForDist marker. The first close approach plays a reload clip
 * and sets the static hit-down flag; ReloadAnimStop clears it two seconds later. After that, the
 * marine turns toward the player when the player is far and attacks when near. Attack raycasts and
 * drains health on every frame the attack clip plays.
 */
using UnityEngine;
using System.Collections;

public class MarineTroopontower : MonoBehaviour {
	
	public GamePlay agent;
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
	public float localSpeed = 5.0f;
	
	private bool isZombieHit = false;
	private bool isZombieRun = false;
	/// <summary>
	/// Static, shared by every instance of this class; it is set true whenever an attack ray
	/// reaches the player and is never cleared here.
	/// </summary>
	public static bool isDrawBloodTexture = false;
	public static bool isEnemyHitDown = false;
	private bool isEnemyReloadComplete = false;
	
	public Transform zombieForDist;
	public Transform playerForDist;
	private float time = 0.0f;
	private float alpha;
	public GameObject flame;
	public Transform flamePos;
	
	void Start() 
	{
		agent = FindObjectOfType(typeof(GamePlay)) as GamePlay;
		player = GameObject.Find("Player").transform;
		// Overwrites any inspector value, so the activation distance is always measured from the
		// object named "Player".
		playerForDist = GameObject.Find ("Player").transform;
        tempspeed = localSpeed;
		
		if (!_me) 
		{
			_me = transform;
		}
		
		model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>().Stop(attackAnim.name);
		model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
	}
	void Spark()
	{
		GameObject clone = Instantiate (flame, flamePos.transform.position, flamePos.transform.rotation);
		Destroy(clone, 0.06f);
	}

	void Update() {
		
		
		if(Vector3.Distance(playerForDist.position, zombieForDist.position) <= zombieActivationDistance)
		{
			Debug.Log("Distance is less than activation distance");
			
			//Hit
			
			if(Vector3.Distance(_me.position, player.position) <= reloadDistance && !isEnemyHitDown && !isEnemyReloadComplete) 
			{
				// This reload step fires once per marine, because isEnemyReloadComplete is never
				// cleared. With the defaults, reloadDistance and attackDist are both 5, so it
				// takes priority over the attack on first contact.
				isEnemyHitDown = true;
				
				model.GetComponent<Animation>().Stop(StandToSquadAnim.name);
				model.GetComponent<Animation>().Stop(attackAnim.name);
				model.GetComponent<Animation>()[ReloadAnim.name].wrapMode = WrapMode.Once;
				// Layer 6 lets the reload clip override clips playing on lower layers.
				model.GetComponent<Animation>()[ReloadAnim.name].layer = 6;
				model.GetComponent<Animation>().Play(ReloadAnim.name);
				
				Invoke("ReloadAnimStop", 2);
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY;
				// Gravity is turned off while the body is frozen; the move branch turns it back
				// on.
				GetComponent<Rigidbody>().useGravity = false;
				
				isEnemyReloadComplete = true;
			}
			
			//Move toward
			else if(Vector3.Distance(_me.position, player.position) > attackDist && !isEnemyHitDown) 
			{
				// Only turns toward the player and releases the constraints; nothing in this
				// branch changes the marine's position.
				GetComponent<Rigidbody>().useGravity = true;
				localSpeed = tempspeed;
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				isZombieHitPlayer = false;
				_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position-_me.position), Time.deltaTime*9);
				_me.eulerAngles = new Vector3(0, _me.eulerAngles.y,0);
				
				if(!isZombieRun) {
					isZombieRun = true;
					Invoke("ZombieRun", 2);
				}
			}
			//Attack
			else if(Vector3.Distance(_me.position, player.position) <= attackDist) 
			{
				// The coroutine is started anew on every frame in range, and each start crossfades
				// the model into the attack clip.
				localSpeed = 0;
				StartCoroutine(AttackAnimation());
				Attack();
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY;
			}
			else 
			{
				// Reached only while the shared hit-down flag is set and the player is beyond
				// attackDist.
				model.GetComponent<Animation>()[attackAnim.name].layer = -1;
				localSpeed = tempspeed;
			}


		}else
		{
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY;
		}
		
		
	}
	void Attack() {
		
		_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position-_me.position), Time.deltaTime*9);
		_me.eulerAngles = new Vector3(0, _me.eulerAngles.y,0);
		
		model.GetComponent<CapsuleCollider>().direction = 1;
		Vector3 center = new Vector3(0f, 1f, 0.14f);
		
		model.GetComponent<CapsuleCollider>().center = center;
		
		isZombieRun = false;
		// Damage and sparks depend on the model actually playing the attack clip, which the
		// coroutine started just before this call.
		if (model.GetComponent<Animation>().IsPlaying(attackAnim.name))
		{
			Invoke("Spark", 0.5f);
			
			Vector3 forward = player.position - transform.position;
			RaycastHit hit = new RaycastHit();
			int nr = Random.Range(0, 5);
			
			// The ray starts at the pivot without the vertical offset, and has no length limit.
			if (Physics.Raycast(transform.position, forward, out hit)) {
				
				if (hit.collider.tag == "Player" || hit.collider.tag == "MainCamera")
				{
					print(hit.collider.tag);
					isDrawBloodTexture = true;
					// As in the other attack, this takes 0.9 health per frame, about 54 per second
					// at 60 fps.
					agent.playerHealth -= 0.9f;
					
					
				}
				if 
					
					(nr == 0) 
				{
					// Random.Range(0, 5) yields 0 to 4, so this block runs on about one attack
					// frame in five.
					isZombieHitPlayer = true;
					
					Vector3 ray = hit.point - transform.position;
					Vector3 newVect = Vector3.Reflect(ray, hit.normal);
					
					Debug.DrawLine(transform.position,hit.point,Color.red);
					Debug.DrawRay(hit.point, newVect, Color.green);	
					if(!isZombieHit) {
						isZombieHit = true;
						Invoke("SoliderHitPlayer", 1.3f);
					}
					
				}
			}
		}
	}
	
	/// <summary>
	/// Crossfades the model into the attack clip, queues a spark, then waits one clip length before
	/// the coroutine ends.
	/// </summary>
	IEnumerator AttackAnimation()
	{
		model.GetComponent<Animation>().CrossFade(attackAnim.name);
		Invoke("Spark", 0.5f);
		
		yield return new WaitForSeconds(model.GetComponent<Animation>()[attackAnim.name].length);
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
	/// Plays the clip from a temporary object at the given position and again on this object's
	/// AudioSource at volume scale 2. The temporary object is destroyed after the clip length.
	/// Clearing isZombieHit lets Attack schedule the next hit sound.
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
