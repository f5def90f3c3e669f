using UnityEngine;

public class moveAnimation : MonoBehaviour 
{
	public Transform targetPoint; // choose a target point for the character

	private UnityEngine.AI.NavMeshAgent agentN;
	
	
	void Start () 
	{
		// This takes the first NavMeshAgent found in the scene, not necessarily one on this
		// object.
		agentN = FindObjectOfType(typeof(UnityEngine.AI.NavMeshAgent)) as UnityEngine.AI.NavMeshAgent;
	}
	

	void Update () 
	{
		// The destination is set again every frame so that a moving target point is followed.
		agentN.destination = targetPoint.position;  // the character will choose this as a destination
		
	}
}
