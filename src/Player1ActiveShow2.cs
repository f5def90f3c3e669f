using UnityEngine;

public class Player1ActiveShow2 : MonoBehaviour
{

	/* This class is used in the PC Version of the game when controlling multiple characters */ 
	
	//Make sure the player sits where the empty gameobject has coordinates ! 
	//(0.81 , -0.296 , -0.099) // rotation to be forced as (0, 0, 0) !!!!!!
		
	public Transform fpsCamera;	//camera to be controlled (Player 1 in this case)
	public Vector3 toAssign;  // vector to keep track of all player positions
	/// <summary>
	/// Screen size is read once in Start, so the button keeps its first size if the window is
	/// resized.
	/// </summary>
	private float SH, SW; 
	public int index;  // so that the sit function works alternately
	public GameObject player1, player2 ; // gameobjects to be controlled
	public GamePlay gameP; // property class
	
	void Start () 
	{
		gameP = FindObjectOfType(typeof(GamePlay)) as GamePlay; 	// GC property class	
		
		fpsCamera = GameObject.FindWithTag ("fps2").transform; // initialize to player 1 
		
		SH = Screen.height; // the gui will be accordingly calculated to this
		SW = Screen.width;
		index = 0;  // no one sitting		
				
		player1.SetActive(true); // required players as corresponding to the camera
		player2.SetActive(false);

	}
	
	void LateUpdate()  // at the end of the loop, it is applied ... so has to be LateUpdate and not Update()
	{
		// This follows whichever camera OnGUI last picked, so the switch takes effect on the next
		// LateUpdate.
		toAssign = fpsCamera.transform.position;  // get the position of the corresponding GameObject
		transform.position = toAssign; // set this GameObject to that specific position
	}

	void OnGUI()
	{
		// The x position is SH * 0, which is 0. The button covers the bottom-left corner. The skin
		// needs at least 10 custom styles.
		if(GUI.Button(new Rect(SH * 0.0f, SH* 0.79f, SW *0.205f, SH*0.22f),"",gameP.guiSkin.customStyles[9])) // the ? empty one
		{
				// Only the parity counts: even shows player1 with the fps2 camera, and odd shows
				// player2 with the fps1 camera.
				index ++;  // increment index by 1 to make it false of true
				
		}
		
		// This runs on every OnGUI call, several times per frame, so the camera lookup and
		// SetActive calls repeat even without a click.
		if(index % 2 == 0)
		{
						
			fpsCamera = GameObject.FindWithTag ("fps2").transform;  // forcing it to the corresponding object ! player 1
			
			player2.SetActive(false); // disable the GameObject Player2					
			player1.SetActive(true) ; // enable the GameObject Player1
			

			
			gameP = FindObjectOfType(typeof(GamePlay)) as GamePlay; 	// GC property class	

			
		}
		
		else
		{
			
			fpsCamera = GameObject.FindWithTag ("fps1").transform;  // forcing it to the corresponding object ! player 2

			player1.SetActive(false); // disable the GameObject Player1					
			player2.SetActive(true) ; // enable the GameObject Player2
						
			gameP = FindObjectOfType(typeof(GamePlay)) as GamePlay; 	// GC property class	
			
			
		}
	
	}
	
	
}
