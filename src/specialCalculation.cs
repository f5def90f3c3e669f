/*
 * Counts started instances, adding one to the static counter per Start.
 */
using UnityEngine;

public class specialCalculation : MonoBehaviour {

	public static int specialCount;
	
	void Start () 
	{
		specialCount++;
	}
	
	void Update () 
	{
	}
}
