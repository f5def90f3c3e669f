/*
 * Draws background and plus sign each GUI pass, overlaying store or level screens when MenuManager
 * flags are set.
 */
using UnityEngine;

public class toTestRotate : MonoBehaviour {

	public Texture BG;
	public Texture plussign;
	public Texture storeRoom;
	public Texture levelBG;
	
	void Start () {
	}
	
	void Update () {
	}
	
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BG);
		// Every size uses screen width, so the sign stays square on any aspect ratio.
		GUI.DrawTexture(new Rect(Screen.width*0.575f, Screen.width*0.235f, Screen.width*0.2f, Screen.width*0.2f), plussign);
		if(MenuManager.enterStore)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), storeRoom);
		}
		if(MenuManager.levelScreen)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelBG);
		}
	}
}
