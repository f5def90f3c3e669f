/*
 * Logs this object's tag, then the other object's tag, on each particle collision.
 */
using UnityEngine;

public class ParticlesCollision : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    private void OnParticleCollision(GameObject other)
    {
        
        Debug.Log(gameObject.tag);
        Debug.Log(other.tag);
    }
}
