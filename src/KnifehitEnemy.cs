/*
 * Logs the name of each collider entering this trigger.
 */
using UnityEngine;

public class KnifehitEnemy : MonoBehaviour
{

    void Start()
    {

    }

    
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.transform.name);
    }
}
