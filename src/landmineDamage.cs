using UnityEngine;

public class landmineDamage : MonoBehaviour 
{

	public GameObject explosion; // explosion gameobject created

	public GamePlay agent;  // game controller
	
	public AudioClip explosionSound; // explosion sounds
	
	void Start () 
	{
		explosion.SetActive(false); // switch off the explosion animation
		agent = FindObjectOfType(typeof(GamePlay)) as GamePlay; // GC class
	}
	

	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			explosion.SetActive(true); // play explosion
			
			GetComponent<AudioSource>().PlayOneShot(explosionSound); // make an explosive sound
			
			// The delay lets the explosion and sound play before health is zeroed. Each new entry
			// by the player schedules another EndIt.
			Invoke("EndIt", 7.0f);
			
		}
	}
	
	void EndIt()
	{
		agent.playerHealth = 0.0f;  // kill the player and so end the game
		
		explosion.SetActive(false);
	}

}
