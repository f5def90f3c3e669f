/*
 * Lowers player health by one on contact with the Player and by one more per physics step while
 * contact lasts; first contact also raises the blood flag.
 */
using UnityEngine;

public class WireDamage : MonoBehaviour {

	GamePlay agent;

	void Start () {

		agent = FindObjectOfType(typeof(GamePlay)) as GamePlay;
	}
	
	void Update () {
	
	}

	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "Player")
		{
			agent.playerHealth--;
			MarineTroopHitDownRun.isDrawBloodTexture1 = true;
		}


	}

	void OnCollisionStay(Collision other)
	{
		if(other.gameObject.tag == "Player")
		{
			agent.playerHealth--;
		}
	}
}
