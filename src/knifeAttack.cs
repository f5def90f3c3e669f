/*
 * Plays the knifeA clip on this object's Animation whenever Fire1 is first pressed.
 */
using UnityEngine;

public class knifeAttack : MonoBehaviour 
{

	public AnimationClip knifeA;
	void Start () 
	{
	}
	

	void Update () 
	{
		// True only on the frame the press begins, so holding Fire1 doesn't replay it.
		if(Input.GetButtonDown("Fire1"))
		{
			GetComponent<Animation>().Play(knifeA.name); // knife animation
		}
	}
}
