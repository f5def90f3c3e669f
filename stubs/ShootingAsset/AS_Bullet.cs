// Stand-in for the shooting asset's bullet and hit receiver (not the asset itself): a bullet flies
// along its forward and hands its hit to the first AS_BulletHiter that its path reaches.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
    /// <summary>The body that a hit on this part damages.</summary>
    public GameObject RootObject;
    public AudioClip HitSound;

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }

    /// <summary>Plays HitSound from a short-lived object at the point.</summary>
    public void AddAudio(Vector3 point)
    {
        GameObject audioObject = new GameObject("Hit audio");
        audioObject.transform.position = point;
        audioObject.AddComponent<AudioSource>().PlayOneShot(HitSound);
        Destroy(audioObject, HitSound ? HitSound.length : 0);
    }
}

public class AS_Bullet : MonoBehaviour
{
    public float Damage = 10;
    public float HitForce = 100;
    public float Speed = 300;

    void Update()
    {
        float step = Speed * Time.deltaTime;
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.forward, out hit, step))
        {
            AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter>();
            if (hiter) hiter.OnHit(hit, this);
            Destroy(gameObject);
            return;
        }
        transform.position += transform.forward * step;
    }
}
