/*
 * Shows a full-screen mission image after a Player-tagged collider enters this trigger; FalseIt
 * hides it only if a key is held when it runs.
 */
using UnityEngine;

public class ShowMissionGetCase : MonoBehaviour
{
	bool displayMission;
	public Texture missionImage; 
	
	void Awake()
	{
	}
	
	void Start()
	{      
       displayMission = false;
    }

	void Update()
	{
	}
	
	void OnGUI()
	{
		if(displayMission)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), missionImage); 
			// FalseIt stores 1 here, so after the first showing the delay drops from 7 seconds to
			// 2.
			if(PlayerPrefs.GetInt("falseIt")==0)
			{
				Invoke("FalseIt", 7);
			}
			else
			{
				Invoke("FalseIt", 2);
			}
		}
	}
		
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") 
		{	
			displayMission = true;
		}
	}
	
	void FalseIt()
	{
		if (Input.anyKey) 
			displayMission = false;
		PlayerPrefs.SetInt ("falseIt",1);
	}
}
