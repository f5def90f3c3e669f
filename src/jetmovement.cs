using UnityEngine;

public class jetmovement : MonoBehaviour 
{
	private Transform myTransform; //current transform data of this enemy

	private Transform targetP; //the player to destroy!!!

	public Transform[] target; //target to aim for
	
	public float 
		moveSpeed,  //move speed
		rotationSpeed, //speed of turning
		runningSpeedFactor; // speed up the heli movement by this factor
		
	public GamePlay agent;

	public int 	damagetoPlayer; 

	public Transform gunEnd; //front point of the heli
	
	public Transform MuzzlePos; 	// The firing position of the Hellfire

	public GameObject Muzzle; //muzzle flash for eye candy
	
	private RaycastHit hit;   // used for hitting the target
	
	public Rigidbody bullet;		// The rocket is stored here
	
	public int bulletSpeed = 16000;  // how fast the bullet is
	
	private Rigidbody clone;  // used to make the bullet destroy eventually
	private int counter;
	
	public bool patrolChange;  //a flag to see if patrol point has been reached
	
	public int routeDecision; // keep track of the target heli wants to go to
	
	private bool once = true;

	public int attackDistance;  // the distance heli should attack its target at

	void Start()
	{
		// Starting false keeps the jet heading for target[0] until patrolChange is set.
		patrolChange = false;
		agent = FindObjectOfType(typeof(GamePlay)) as GamePlay; // property class to end the game
		myTransform = transform; //cache transform data for easy access/preformance
		
		targetP = GameObject.FindWithTag("Player").transform; //target the player

		routeDecision = 0; // initialize to zero i.e the first target
		
	}
	
	

	void Update()
	{
				
		float tempDistance = Vector3.Distance(targetP.position, myTransform.position); // distance from player 
		
		
		// once allows one shot per approach. It is cleared after firing and set again only when
		// the jet is farther than attackDistance. At exactly attackDistance neither branch runs.
		if(tempDistance < attackDistance && once) // close enough and can fire ?
		{
			Vector3 tp = targetP.position;	//choose the target (player in this case)
			
			tp.y -= .1f; // choose a specific point in the player's body ... slightly adjustments made
			
			// trajectory is not normalized, so the launch force grows with distance. At 10 units
			// with bulletSpeed 16000 the force is 160000.
			Vector3 trajectory = tp - gunEnd.transform.position ; // the target to travel to
			
			if (Physics.Raycast (gunEnd.transform.position, trajectory, out hit,500.0f))  // get the hit points
			{
				
			}
						
			clone = Instantiate (bullet, MuzzlePos.position, MuzzlePos.rotation);  // who is goin to do that, its psoitiion and rotation

			clone.AddForce(trajectory * bulletSpeed); // fire the bullet
			
			GameObject gunBarrel = Instantiate(Muzzle, MuzzlePos.transform.position, MuzzlePos.transform.rotation); // create the flash down there
			
					
			Destroy(gunBarrel, .1f); // kill the flash after a little while ! set to 0.1 seconds
			

            // Damage is taken the moment the shot is fired, not when the bullet lands. It is
            // skipped while the game is paused.
            if (!GamePlay.isPause)
            {
                agent.playerHealth = agent.playerHealth - damagetoPlayer;  // decrement the health of the player
            }



            once = false;
			
		}
		
		// throw another punch !
		if(tempDistance > attackDistance && !once)
		{
			once = true;
		}
		
		
		//Moving .........................................................
		if(patrolChange)//reached a patrol point
		{
			patrolChange = false;
						
			routeDecision ++;
			
			routeDecision %= target.Length; // patrol all the blocks and then start all over again !!!
		}

		//rotate to look at the target
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target[routeDecision].position - myTransform.position), rotationSpeed * Time.deltaTime); //transform.LookAt is smoother with Quaternions!!!! (Slerp)


		//move towards the player
		myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor  * Time.deltaTime;
		
	}
}
