using UnityEngine;

public class Status : MonoBehaviour {

	public float health = 100;

	public void ApplyDamage(float damage, Vector3 force)
	{
		ApplyDamage(damage, force, 0);
	}

	/// <summary>
	/// Lowers health and pushes the body; at 0 the enemy dies and is destroyed, which leaves its
	/// spawn point empty.
	/// </summary>
	public void ApplyDamage(float damage, Vector3 force, int suffix)
	{
		health -= damage;
		if (GetComponent<Rigidbody>())
		{
			GetComponent<Rigidbody>().AddForce(force);
		}
		if (health <= 0)
		{
			Destroy(gameObject);
		}
	}
}
