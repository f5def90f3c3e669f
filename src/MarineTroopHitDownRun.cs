/*
 * Drives one enemy marine that approaches and shoots the player, choosing its behaviour each frame
 * from its distance to the player, while the flag read from AIScanDetectionPlayer.detected is
 * true. Update casts a ray from the gun end toward the player and stores the result in the hit
 * field. The distance branches read that field to decide whether the marine has a clear line of
 * fire. Shots are paced by a frame counter and take health directly from the GamePlay component
 * found at start. The static blood flag is shared by every instance of this class.
 */
using UnityEngine;

public class MarineTroopHitDownRun : MonoBehaviour
{
    public Transform target;
    /// <summary>
    /// Static, so one flag is shared by every marine; this class only ever sets it true, each time
    /// a shot takes health.
    /// </summary>
    public static bool isDrawBloodTexture1 = false;
    public bool hited = false;
    public float moveSpeed = 3f;
    public float rotationSpeed = 10f;
    public float runningSpeedFactor = 1f;
    public Transform gunEnd;
    public Transform MuzzlePos;
    public GameObject Muzzle;
    public GamePlay agent;
    public int AttackDistance = 40;
    public int StopDistance = 10;
    public int idleDistance = 70;

    public Rigidbody bullet;
	public int bulletSpeed = 16000;
    /// <summary>
    /// Counts frames: it rises by one at the end of every Update and is reset to 0 after each shot,
    /// so a shot needs at least 30 frames since the last one.
    /// </summary>
    private int counter = 0;

    /// <summary>
    /// Set true when any attack band is entered; nothing in this class clears it, so once set the
    /// patrol component stays disabled.
    /// </summary>
    private bool detected = false;
    //Several Animations without chaning the position.
    public AnimationClip WalkAnimation;
    public AnimationClip IdleAnimation;
    public AnimationClip StandingAttackAnimation;
    public AnimationClip RunningAnimation;
    public AnimationClip Alertmode;
    public Transform myTransform; //current transform data of this enemy
    public PatrolingEnemy patEnemy;
    private Rigidbody clone;
    private RaycastHit hit;
    public CheckDestinationPoints CheckE;

    void Awake()
    {
       //cache the transform of the gameObject this script is attached to
       myTransform = transform;
    }

    void Start()
    {
        detected = false;

        target = GameObject.FindWithTag("Player").transform;
        agent = FindObjectOfType(typeof(GamePlay)) as GamePlay;
        CheckE = FindObjectOfType(typeof(CheckDestinationPoints)) as CheckDestinationPoints;
    }

    void Update()
    {
        // All AI is skipped unless the time scale is exactly 1 and the game has not ended, but
        // counter keeps rising below either way.
        if (Time.timeScale == 1 && !CheckE.gameEnd)
        {
            float distance = Vector3.Distance(target.position, myTransform.position);
            // Unnormalised gun-to-player vector, reused as the bullet force, so force grows with
            // distance: a player 10 units away gives 10 * 16000 = 160000.
            Vector3 forward = target.transform.position - gunEnd.transform.position;
            // Refills the hit field every frame; the branches below compare hit.transform.tag with
            // "Player" to tell a clear line of fire from a blocked one.
            if (Physics.Raycast(gunEnd.transform.position, forward, out hit, 500))
            {

            }

            Vector3 temp = this.myTransform.position;
            // The marine's height is pinned to 100 every frame, whatever the movement below does
            // to it.
            temp.y = 100;
            this.myTransform.position = temp;

            // Disables the patrol component once the player has been engaged, except on the object
            // named "MarineAIstill".
            if (gameObject.name != "MarineAIstill")
            {
                if (detected)
                {
                    patEnemy.enabled = false;
                }
            }

            // Bands with the defaults: up to 10 units the marine stands and shoots, 10 to 40 it
            // walks and shoots, 40 to 70 it runs without firing, and beyond 70 it does nothing.
            if (distance <= StopDistance && AIScanDetectionPlayer.detected == true)
            {
                detected = true;
                Vector3 targetPosition = target.position;
                // Aims 2 units below the player's position when turning.
                targetPosition.y = targetPosition.y - 2.0f;
                if (hit.transform.tag == "Player")
                {
                    GetComponent<Animation>().Play(StandingAttackAnimation.name);
                    // With moveSpeed at 0 the position step below adds nothing, so the marine
                    // holds still while firing.
                    moveSpeed = 0f;
                    this.myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
                }
                this.myTransform.rotation = Quaternion.Slerp(this.myTransform.rotation, Quaternion.LookRotation(targetPosition - this.myTransform.position), rotationSpeed * Time.deltaTime);
                // The pace is frame-based: at 60 fps, 30 frames is about half a second, so the
                // fire rate follows the frame rate.
                if (hit.transform.tag == "Player" && counter >= 30)
				{
					clone = Instantiate (bullet, MuzzlePos.position, MuzzlePos.rotation);
					clone.AddForce(forward * bulletSpeed);
					// Only a counter of 30 to 49 counts as a hit; if it reached 50 or more while
					// waiting, that shot launches a bullet with no muzzle flash, blood flag or
					// damage.
					if (counter < 50) 
					{
						GameObject MuzzleClone = Instantiate (Muzzle, MuzzlePos.transform.position, MuzzlePos.transform.rotation);
						Destroy (MuzzleClone, 0.1f);
						isDrawBloodTexture1 = true;
						if (!GamePlay.isPause)
						{
							// Each landed shot takes 20 health, unless the game is paused.
							agent.playerHealth -= 20;
						}

					}
					counter = 0;
				}

            }
            else if (distance > StopDistance && distance <= AttackDistance && AIScanDetectionPlayer.detected == true)
            {
                // Mid band: the marine always turns toward the aim point, but it walks forward
                // only with a clear line of fire; otherwise it plays the standing attack pose.
                detected = true;

                // Standing Close Attack and walking
                Vector3 targetPosition1 = target.position;
                targetPosition1.y = targetPosition1.y - 2.0f;
                this.myTransform.rotation = Quaternion.Slerp(this.myTransform.rotation, Quaternion.LookRotation(targetPosition1 - this.myTransform.position), rotationSpeed * Time.deltaTime);

                if (hit.transform.tag == "Player")
                {
                    GetComponent<Animation>().Play(WalkAnimation.name);
                    // Walking covers 3 * runningSpeedFactor units per second along the marine's
                    // facing.
                    moveSpeed = 3f;
                    this.myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
                }
                else
                {
                    GetComponent<Animation>().Play(StandingAttackAnimation.name);
                }

				if (hit.transform.tag == "Player" && counter >= 30)
				{
					clone = Instantiate (bullet, MuzzlePos.position, MuzzlePos.rotation);
					clone.AddForce(forward * bulletSpeed);
					if (counter < 50) 
					{
						GameObject MuzzleClone = Instantiate (Muzzle, MuzzlePos.transform.position, MuzzlePos.transform.rotation);
						Destroy (MuzzleClone, 0.1f);
						isDrawBloodTexture1 = true;
						if (!GamePlay.isPause)
						{
							agent.playerHealth -= 20;
						}

						
					}
					counter = 0;
				}

            }
            else if (distance > AttackDistance && distance <= idleDistance && AIScanDetectionPlayer.detected == true)
            {
                // Far band: the marine runs at 6 units per second when the ray reaches the player,
                // and it never fires here.
                detected = true;
                if (hit.transform.tag == "Player")
                {
                    GetComponent<Animation>().Play(RunningAnimation.name);
                    moveSpeed = 6f;
                    this.myTransform.position += myTransform.forward * moveSpeed * runningSpeedFactor * Time.deltaTime;
                }
                // Unlike the nearer bands, this turn aims at the player's raw position, not 2
                // units lower.
                this.myTransform.rotation = Quaternion.Slerp(this.myTransform.rotation, Quaternion.LookRotation(target.position - this.myTransform.position), rotationSpeed * Time.deltaTime);

            }
            
        }
		// Outside the time-scale check, so the count also rises while paused or after the game
		// ends.
		counter ++;

    }
}
