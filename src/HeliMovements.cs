using UnityEngine;

public class HeliMovements : MonoBehaviour 
{
	private Transform myTransform; //current transform data of this enemy

	public Transform[] target; //target to aim for
	
	public float 
		moveSpeed,  //move speed
		rotationSpeed, //speed of turning
		runningSpeedFactor; // speed up the heli movement by this factor
				
	public bool patrolChange;  //a flag to see if patrol point has been reached
	
	public int routeDecision; // keep track of the target heli wants to go to
	
	void Start()
	{
		patrolChange = true;
		myTransform = transform; //cache transform data for easy access/preformance			
		
		routeDecision = 0; // initialize to zero i.e the first target
		
	}
	
	

	void Update()
	{
		Debug.Log (target.Length);
		if(patrolChange)//reached a patrol point
		{
			patrolChange = false;
			// Random.Range with int arguments excludes the upper bound, so last is 0 to Length-1.
			// The array needs at least one entry, or target[routeDecision] below throws.
			int last = Random.Range(0,target.Length);

			if(routeDecision!=last)
			{
				routeDecision = last;
			}

			else
			{
				// If the random pick equals the current point, step to the next one so the heli
				// never stays on the same point. For example, with 4 targets a repeated 3 becomes
				// 0.
				routeDecision = (last +1) % target.Length;
			}
		}

		//rotate to look at the target
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target[routeDecision].position - myTransform.position), rotationSpeed * Time.deltaTime); //transform.LookAt is smoother with Quaternions!!!! (Slerp)

		//move towards the player
		myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor  * Time.deltaTime;

	}



	
	/// <summary>
	/// Only collisions with objects tagged PatrolPoint trigger a new route pick.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "PatrolPoint")
		{
			patrolChange = true;

			
		}
	}
	
}
