/*
 * When a "Jet"-tagged collider enters this trigger, sets patrolChange on its jetmovement
 * component.
 */
using UnityEngine;

public class pointpatrol : MonoBehaviour
{


    private void OnTriggerEnter(Collider other)
    {

        if (other.transform.tag == "Jet")
        {
            other.gameObject.GetComponent<jetmovement>().patrolChange = true;
        }
    }
}
