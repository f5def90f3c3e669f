/*
 * A component holding two integer counts, AmmoPack and Clip, with no behaviour.
 */
using UnityEngine;

public class Gun : MonoBehaviour {

	public int AmmoPack;
	public int Clip;
}
