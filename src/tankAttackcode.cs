/*
 * Moves a ground enemy along the terrain toward the Player until within attackDistance, then turns
 * to face it, fires on a frame counter and strafes. Each shot spawns a bullet with a brief muzzle
 * flash, raises the blood flag and costs the player 10 health. Strafe direction is rerolled by
 * ChangeMove four seconds after strafing begins, repeating while the tank stays close.
 */
using UnityEngine;

public class tankAttackcode : MonoBehaviour {

	HeliMovements helimove;

	/// <summary>
	/// Static, so any reader sees a flag raised by any tank; this class never clears it.
	/// </summary>
	public static bool isDrawBloodTexture1 = false;
	
	Transform myTransform;  
	Transform target;
	public Transform gunEnd;
	public Transform MuzzlePos;
	public GameObject Muzzle;
	RaycastHit hit;
	public Rigidbody bullet;
	public float runningSpeedFactor;
	public float rotationSpeed;   
	public float moveSpeed;  
	public int bulletSpeed = 16000; 
	public int apartDistance;
	private Rigidbody clone;
	bool once = true;
	
	public GamePlay agent; 
	
	
	void Start() 
	{  
		agent = FindObjectOfType(typeof(GamePlay)) as GamePlay;
		target = GameObject.FindWithTag("Player").transform;
		myTransform = gameObject.transform; 
	} 
	
	int counter = 0;
	public int attackDistance = 0;
	public int randfor;
	public int attackCounter;
	void Update() 
	{ 
		{
			float distance = Vector3.Distance(target.position, myTransform.position); 
			Vector3 temp = this.transform.position;
			// Sets height to terrain height plus 3 every frame so the tank rides the ground; needs
			// an active Terrain.
			temp.y = Terrain.activeTerrain.SampleHeight(temp)+3;
			myTransform.position =  temp; 
			 
			if(distance > attackDistance)
			{
				// Speed is moveSpeed times runningSpeedFactor per second, e.g. 5 × 2 gives 10
				// units/s at any frame rate.
				myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
				myTransform.rotation = Quaternion.Slerp(
					myTransform.rotation, 
					Quaternion.LookRotation(target.position - myTransform.position), 
					rotationSpeed * Time.deltaTime);
				
			}
			// At exactly attackDistance neither branch runs and the tank only keeps its terrain
			// height.
			if(distance < attackDistance)
			{ 
				Vector3 temp2 = target.position;
				temp2.y -= 0.1f;
				// Aims just below the target; fwd is not normalized, so bullet force grows with
				// distance.
				Vector3 fwd = (temp2-gunEnd.transform.position);
				
				if(Physics.Raycast(gunEnd.transform.position, fwd, out hit, 500))
				{
				}
				
				
				myTransform.rotation = Quaternion.Slerp(
					myTransform.rotation, 
					Quaternion.LookRotation(target.position - myTransform.position), 
					rotationSpeed * Time.deltaTime);
				
				
				// With attackCounter 30, the first shot comes on the 31st attack frame and then
				// one every 30 frames, since counter resets to 0 before the increment at the end.
				if(counter>=attackCounter){
					if(counter<attackCounter+10)
					{ 
						clone = Instantiate(bullet, MuzzlePos.position, MuzzlePos.rotation);
						clone.AddForce(fwd * bulletSpeed); 
						GameObject insMuzzle1 = Instantiate(Muzzle, MuzzlePos.transform.position, MuzzlePos.transform.rotation);
						Destroy(insMuzzle1, 0.1f);
							isDrawBloodTexture1 = true;
						// While paused the bullet still spawns but health is left alone.
						if (GamePlay.isPause == false) 
						{
							agent.playerHealth -= 10.0f;
						}
					}
					
					counter = 0;
				}
				
				if(distance > apartDistance)
				{
					myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
				} 
				else
				{
					// randfor 0 to 3 picks right, left, right or left strafing; between 150 and
					// 300 units it also adds forward, back, back or forward motion.
					if(randfor == 0)
					{
						myTransform.position += myTransform.right * moveSpeed * runningSpeedFactor * Time.deltaTime;
						if(distance>150 && distance<300)
						{
							myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
						}
					}
					else if(randfor == 1)
					{
						myTransform.position -= myTransform.right * moveSpeed * runningSpeedFactor * Time.deltaTime;
						if(distance>150 && distance<300)
						{
							myTransform.position -= myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
						}
					}
					else if(randfor == 2)
					{
						myTransform.position += myTransform.right * moveSpeed * runningSpeedFactor * Time.deltaTime;
						if(distance>150 && distance<300)
						{
							myTransform.position -= myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
						}
					} 
					else  
					{
						myTransform.position -= myTransform.right * moveSpeed * runningSpeedFactor * Time.deltaTime;
						if(distance>150 && distance<300)
						{
							myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
						}
					}
					
					if (once == true) 
					{
						once = false;
						Invoke ("ChangeMove", 4f);
					}
				}
				counter++;
			}
		}
	}
	void ChangeMove()
	{
		randfor = Random.Range(0,4);
		once = true;
	}
}
