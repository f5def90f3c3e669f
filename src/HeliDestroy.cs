/*
 * On the first contact with an object tagged "Rocket", turns the helicopter into a falling wreck.
 * It adds 500 to the shared money total, disables the attack component, turns on gravity, frees
 * every rigidbody constraint, shows fire and smoke, and adds one to the saved "apachi" count.
 * Three delayed calls follow in order: Change at 5 s hides the fire and swaps the material, End at
 * 6 s stops the spin, and Drags at 8 s slows the wreck.
 */
using UnityEngine;

public class HeliDestroy : MonoBehaviour
{
    public HeliActivationAttack heliattack;
    private int counter;
    public bool heliHit;
    bool hitted;
    public GameObject fire;
    public GameObject forMaterial;
    public Material newone;
    public GameObject smoke;
    /// <summary>
    /// Cleared on the first rocket hit, so a later contact gives no second reward or count.
    /// </summary>
    bool onceOnly;
    int apachiCount;
    public static bool heliHitted;
    void Start()
    {
        fire.SetActive(false);
        heliHit = false;
        onceOnly = true;
        heliHitted = false;

    }
    void Update()
    {
        if (hitted)
        {
            // Spins at 100 degrees per second about the up axis and 50 about the right axis, about
            // 600 and 300 degrees before End runs.
            transform.Rotate(Vector3.up, 100 * Time.deltaTime);
            transform.Rotate(Vector3.right, 50f * Time.deltaTime);
        }
    }
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Rocket" && onceOnly == true)
        {
            StatisticsAll.moneyAll += 500;
            heliattack.enabled = false;
            gameObject.GetComponent<Rigidbody>().useGravity = true;
            heliHit = true;
            hitted = true;
            fire.SetActive(true);
            smoke.SetActive(true);
            heliHitted = true;
            Invoke("End", 6f);
            Invoke("Change", 5f);
            Invoke("Drags", 8f);
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            gameObject.tag = "tower1";
            // GetInt returns 0 for a missing key, so the first downed helicopter stores 1.
            apachiCount = PlayerPrefs.GetInt("apachi");
            apachiCount += 1;
            PlayerPrefs.SetInt("apachi", apachiCount);
            Debug.Log(PlayerPrefs.GetInt("apachi"));
            onceOnly = false;
        }

    }
    void Change()
    {
        fire.SetActive(false);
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

    }

}
