using UnityEngine;

public class mainRotateHeli : MonoBehaviour 
{

	public HeliDestroy heliD; // property class
	
	private float toZero = 10000.0f; // starting rotation speed for Heli
	
	
	void Start () 
	{

	}
	

	void Update () 
	{
		if(heliD.heliHit) // it has been hit ! slow down !!!
		{
			// Lerp with 0.7 * deltaTime eases toward zero without reaching it. At 60 fps each
			// frame keeps about 98.8% of the speed.
			toZero = Mathf.Lerp(toZero, 0.0f, 0.7f * Time.deltaTime);  // slowly kill the heli

			transform.Rotate(Vector3.forward,toZero* Time.deltaTime); // rotate the blade
		}
		else
		{
			transform.Rotate(Vector3.forward,10000 * Time.deltaTime); // just rotate normal speed
		}
	}
}
