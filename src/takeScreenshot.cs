using UnityEngine;

public class takeScreenshot : MonoBehaviour {

	private int i=0;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame F is held, so one press can save several files.
		if(Input.GetKey(KeyCode.F)){
			i++;
			ScreenCapture.CaptureScreenshot("Screenshot" + i + ".png", 2);
		}
	}
}
