using UnityEngine;

public class PickGuns : MonoBehaviour 
{
	public Texture dis;  // display picked up 
	
	/// <summary>
	/// This is set on every physics step while the player stays inside the trigger and cleared when
	/// the player leaves.
	/// </summary>
	private bool yes;  // in event !
	
	private bool ammoUsed;  // no need to use it again, the place has been destroyed !!!
	
	private GunHanddle gunhanddle; // to pick it up ... important

	private Gun gun;  // property class for the gun
	
	void Start () 
	{
		gun = FindObjectOfType(typeof(Gun)) as Gun;  // the class dealing with ammo \no. of bullets etc
		gunhanddle = FindObjectOfType(typeof(GunHanddle)) as GunHanddle;  // class that packs the gun
		
	}
			
	void Update () 
	{

	}
	
	//sets GamePlay.gotAmmo so that on other scenes the ammo pickup display does not show up again.

	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			yes = false;			
		}
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Player")
		{
			yes = true;			
		}
	}
	
	void OnGUI()
	{
		if(yes && !ammoUsed)  // in the event zone and not used yet
		{						
			Cursor.visible = true;  // make cursor visible 
																					
			// The button sits at the left edge, 60% down the screen, and is 10% of the screen
			// width and height.
			if(GUI.Button(new Rect(0.0f , Screen.height * 0.6f , Screen.width * 0.1f, Screen.height *0.1f), dis)) // display option available
			{
												
				GamePlay.gotAmmo = true; // so that in the future when tranferring to the next scene, 
										 // Ammo Picked Up Display does not show up
				
				// ............. store current weapon index
								
				int tempIndex = GunHanddle.GunIndex;
							
				// ................ refill ammo 
				
				// MP5 ---------- activate weapon so as to extract data 

				
				gunhanddle.SwitchGun(3);
				// FindObjectOfType skips inactive objects, so it runs again after each switch to
				// reach the Gun that is now active.
				gun = FindObjectOfType(typeof(Gun)) as Gun; 
				
				gun.Clip += 5; 
				
				// DesertEagle ---------- activate weapon so as to extract data 

				gunhanddle.SwitchGun(4);
				gun = FindObjectOfType(typeof(Gun)) as Gun; 
				
				gun.Clip += 5; 
				
				// Colt45 ---------- activate weapon so as to extract data 

				gunhanddle.SwitchGun(2);
				gun = FindObjectOfType(typeof(Gun)) as Gun; 
				
				gun.AmmoPack += 30; 
				
				// m82a1 ---------- activate weapon so as to extract data 

				gunhanddle.SwitchGun(1);
				gun = FindObjectOfType(typeof(Gun)) as Gun; 
				
				gun.AmmoPack += 12; 
				
				//........... reassign back the weapon
				
				gunhanddle.SwitchGun(tempIndex);
				gun = FindObjectOfType(typeof(Gun)) as Gun;  
				
				yes = false; // so as not to display the button anymore
				
				ammoUsed = true; // bool to destroy the gameobject

				// Deactivating stops OnGUI and the trigger callbacks, so the refill cannot be
				// taken twice.
				gameObject.SetActive(false); // kill this gameobject

			}
		}
	}
	
}
