using UnityEngine;

public class PatrolingEnemy : MonoBehaviour 

{
	private Transform myTransform; //current transform data of this enemy

	public Transform[] target; //target to aim for
	
	public float 
		moveSpeed,  //move speed
		rotationSpeed, //speed of turning
		runningSpeedFactor; // speed up the heli movement by this factor
				
	public bool patrolChange;  //a flag to see if patrol point has been reached
	
	public int routeDecision; // keep track of the target heli wants to go to
	
	public AnimationClip PatrolAnimation;
	
	void Start()
	{
		patrolChange = true;
		myTransform = transform; //cache transform data for easy access/preformance			
		
		routeDecision = 0; // initialize to zero i.e the first target
		
	}
	
	

	void Update()
	{
		if(patrolChange)//reached a patrol point
		{
			patrolChange = false;
			// Random.Range with int arguments excludes the upper bound. An empty target array
			// makes target[routeDecision] throw.
			int last = Random.Range(0,target.Length);

			if(routeDecision!=last)
			{
				routeDecision = last;
			}

			else
			{
				// A repeated pick moves on to the next point and wraps to 0 after the last one.
				routeDecision = (last +1) % target.Length;
			}
		}
				
		GetComponent<Animation>().Play(PatrolAnimation.name); // animation during Patrol
		
			
		//rotate to look at the target
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target[routeDecision].position - myTransform.position), rotationSpeed * Time.deltaTime); //transform.LookAt is smoother with Quaternions!!!! (Slerp)

		//move towards the player
		myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor  * Time.deltaTime;

	}



	
	/// <summary>
	/// Only objects tagged PatrolPoint make the enemy choose a new target.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "PatrolPoint")
		{
			patrolChange = true;

			
		}
	}
	
}
