using UnityEngine;

public class AIScanDetectionPlayer : MonoBehaviour {

	/// <summary>
	/// Set while the Player is inside the scan trigger, cleared when the Player leaves.
	/// </summary>
	public static bool detected;

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			detected = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
			detected = false;
		}
	}
}
