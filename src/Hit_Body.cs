/*
 * Applies damage to the root object's Status on bullet hits and particle collisions, recording
 * particle hits in a static flag.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter {

	public static bool yeshitted;
	void Start () {
		yeshitted = false;
	}
	
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		if(RootObject.GetComponent<Status>())
		{
			// Random.Range with int arguments yields 0 or 1.
			RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage, bullet.transform.forward*bullet.HitForce, Random.Range(0,2));
		}

		AddAudio(hit.point);
		base.OnHit (hit, bullet);
	}
	void OnParticleCollision(GameObject other) {
		RootObject.GetComponent<Status>().ApplyDamage(100, Vector3.zero);
		yeshitted = true;
	}
}
