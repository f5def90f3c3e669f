/*
 * Offers a one-time ammo refill while the Player stays inside this trigger. The button switches to
 * gun 1 and adds 12, then to gun 2 and adds 30, then switches back to the gun index saved first.
 */
using UnityEngine;

public class GetWeapons : MonoBehaviour {
	
	bool yes;
	bool ammoUsed;
	public Texture dis;
	Gun gun; 
	GunHanddle gunhanddle;
	void Start () {
		GamePlay.score ++;
		gun = FindObjectOfType(typeof(Gun)) as Gun;
		gunhanddle = FindObjectOfType(typeof(GunHanddle)) as GunHanddle;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerExit(Collider other){
		if (other.tag == "Player") {
			yes = false;
		}
	}
	void OnTriggerStay(Collider other){
		if (other.tag == "Player") {
			yes = true;
		}
	}
	
	void OnGUI(){
		if (yes && !ammoUsed) {
			Cursor.visible = true;
			if (GUI.Button (new Rect (0, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.1f), dis)) {
				int i = GunHanddle.GunIndex;
				
				gunhanddle.SwitchGun(1);
				// Gun is looked up again after each switch because the active Gun changes.
				gun = FindObjectOfType(typeof(Gun)) as Gun;
				gun.AmmoPack += 12;
				
				gunhanddle.SwitchGun(2);
				gun = FindObjectOfType(typeof(Gun)) as Gun;
				gun.AmmoPack += 30;
				
				gunhanddle.SwitchGun(i);
				gun = FindObjectOfType(typeof(Gun)) as Gun;
				
				yes = false;
				// The button never appears again.
				ammoUsed = true;
			}
		}
	}
}
