/*
 * On start, stores 1 under the "Menu" key in PlayerPrefs.
 */
using UnityEngine;

public class MainMenuAd : MonoBehaviour
{
    void Start()
    {
        PlayerPrefs.SetInt("Menu", 1);
    }

    
    void Update()
    {
        
    }
}
