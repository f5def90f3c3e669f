/*
 * Holds a money total in a static field shared across instances.
 */
using UnityEngine;

public class StatisticsAll : MonoBehaviour {

	public static int moneyAll;
	
	void Start () 
	{	

	}
	
	void Update () 
	{	
	}
}
