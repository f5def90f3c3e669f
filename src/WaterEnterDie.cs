/*
 * Trigger volume that sets player health to zero when the Player enters and calls ApplyDamage on
 * the Status of Enemy- or SEnemy-tagged colliders.
 */
using UnityEngine;

public class WaterEnterDie : MonoBehaviour {


	public GamePlay agent;
	

	void Start() 
	{
		agent = FindObjectOfType(typeof(GamePlay)) as GamePlay;
	}
	
	void Update() 
	{
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			agent.playerHealth = 0;
		}
		if(other.tag == "Enemy")
		{
			other.gameObject.GetComponent<Status>().ApplyDamage(0, Vector3.zero);
		}
		if(other.tag == "SEnemy")
		{
			other.gameObject.GetComponent<Status>().ApplyDamage(0, Vector3.zero);
		}
	}
	
}
