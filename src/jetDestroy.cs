/*
 * On the first contact with a "Rocket"-tagged object, turns the jet into a falling wreck. It adds
 * 800 to the money total, disables jetmovement, turns on gravity, frees the rigidbody constraints,
 * shows fire and smoke, hides the engine flame and disables its own collider. Update then rolls
 * the wreck and pushes it forward at moveSpeed until End runs at 6 s. Change swaps the material at
 * 5 s, and Drags adds drag and disables this component at 10 s. The saved "jetC" count rises by
 * one per jet.
 */
using UnityEngine;

public class jetDestroy : MonoBehaviour
{
    public jetmovement jetMov;
    private int counter;
    public bool heliHit;
    bool hitted;
    public GameObject fire;
    public GameObject forMaterial;
    public GameObject jetfire;
    public Material newone;
    public GameObject smoke;
    public int moveSpeed;
    /// <summary>
    /// Cleared on the first rocket hit, which also disables the collider, so later contacts are
    /// ignored.
    /// </summary>
    bool hitonce;
    public static bool jethitted;
    bool onceOnly;
    int jetCount;

    void Start()
    {
        fire.SetActive(false);
        heliHit = false;
        onceOnly = true;
        hitonce = true;
        jethitted=false;

    }


    void Update()
    {
        if (hitted)
        {

            transform.Rotate(Vector3.forward, 100 * Time.deltaTime);
            transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);

        }
    }
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Rocket" && hitonce == true)
        {
            StatisticsAll.moneyAll += 800;
            jetMov.enabled = false;
            gameObject.GetComponent<Rigidbody>().useGravity = true;
            heliHit = true;
            hitted = true;
            hitonce = false;
            fire.SetActive(true);
            smoke.SetActive(true);
            jetfire.SetActive(false);
            gameObject.GetComponent<Collider>().enabled = false;
            jethitted = true;
            Invoke("End", 6f);
            Invoke("Change", 5f);
            Invoke("Drags", 10f);
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            gameObject.tag = "tower1";
            if (onceOnly == true)
            {

                jetCount = PlayerPrefs.GetInt("jetC");
                jetCount += 1;
                PlayerPrefs.SetInt("jetC", jetCount);
                Debug.Log(PlayerPrefs.GetInt("jetC"));
                onceOnly = false;
            }


        }

    }
    void Change()
    {

        forMaterial.GetComponent<Renderer>().material = newone;
    }
    void End()
    {
        hitted = false;
    }
    void Drags()
    {
        gameObject.GetComponent<Rigidbody>().angularDrag = 5;
        gameObject.GetComponent<Rigidbody>().drag = 5;
        gameObject.GetComponent<jetDestroy>().enabled = false;

    }
}
