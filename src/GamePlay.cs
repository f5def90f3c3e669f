using UnityEngine;

public class GamePlay : MonoBehaviour {

	public float playerHealth = 1000;
	public int gameScore;
	public GUISkin guiSkin;
	public static bool isPause;
	// Counts the ammo crates that have started (GetWeapons).
	public static int score;
	// Set once the ammo pickup has been used, so that later scenes do not show it again.
	public static bool gotAmmo;
}
