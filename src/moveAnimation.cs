using UnityEngine;

public class moveAnimation : MonoBehaviour 
{
	public Transform targetPoint; // choose a target point for the character

	private UnityEngine.AI.NavMeshAgent agentN;
	
	
	void Start () 
	{
		agentN = GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	

	void Update () 
	{
		// The destination is set again every frame so that a moving target point is followed.
		agentN.destination = targetPoint.position;  // the character will choose this as a destination
		
	}
}
