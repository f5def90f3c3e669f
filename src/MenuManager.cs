/*
 * Holds two process-wide static flags, enterStore and levelScreen, and no behaviour.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {

	public static bool enterStore;
	public static bool levelScreen;
}
