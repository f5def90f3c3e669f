/*
 * Handles the player's pickups, health button and particle hits. Health pickups add to a stored
 * count capped at 3, and Ammo pickups add 30 to the Gun's pack; each pickup adds 50 score. The
 * on-screen button sets healthCheck, and the next Update reads it, spending one stored health to
 * refill playerHealth to 1000 for 20 score. Start must find GamePlay and Gun before any of this
 * runs.
 */
using UnityEngine;

public class CheckDestinationPoints : MonoBehaviour {
	
	public int healthCounter = 1;
	public Texture healthbox;
    public GamePlay agent;
	public Gun Gagent;
	public bool healthCheck;
	public bool gameEnd;
	public AudioClip AmmoSound;
	public AudioClip HealthSound;
	public AudioClip HealthButtonSound;
	
	void Start () {
	
		gameEnd = false;

		agent = FindObjectOfType(typeof(GamePlay)) as GamePlay;
		Gagent = FindObjectOfType(typeof(Gun)) as Gun;
		}
	
	// Update is called once per frame
	void Update () {
	
		if (healthCheck) {
			healthCheck = false;
			// A dead or full-health player keeps the stored health.
			if(healthCounter > 0 && agent.playerHealth < 1000 && agent.playerHealth > 0){
				// This adds the missing amount, so 640 becomes 1000.
				agent.playerHealth += 1000-agent.playerHealth;
				agent.gameScore += 20;
				healthCounter--;
			}
			
			if (healthCounter <= 0) {
				healthCounter = 0;
			}
		}
	}
	
	void OnTriggerEnter(Collider other){
		// At 3 stored, a Health pickup stays in the scene.
		if (other.tag == "Health" && healthCounter < 3) {
			healthCounter++;
			GetComponent<AudioSource>().PlayOneShot(HealthSound);
			Destroy(other.gameObject);
			agent.gameScore += 50;
		}
		if(other.tag == "Ammo") {
			Gagent.AmmoPack += 30;
			GetComponent<AudioSource> ().PlayOneShot (AmmoSound);
			Destroy (other.gameObject);
			agent.gameScore += 50;
		}
	}
	
	void OnGUI(){
		if (!GamePlay.isPause) {

			if (GUI.Button (new Rect (Screen.width*0.00f, Screen.height*0.5f, Screen.width*0.14f, Screen.height*0.14f), "", agent.guiSkin.customStyles[1])) {
				healthCheck = true;
				GetComponent<AudioSource>().PlayOneShot(HealthButtonSound);
			}
		}
	}
	
	void OnParticleCollision(GameObject other){
		agent.playerHealth -= 1;
	}
}
