using UnityEngine;

public class GunHanddle : MonoBehaviour {

	public static int GunIndex;
	public GameObject[] guns; // 1 m82a1, 2 Colt45, 3 MP5, 4 DesertEagle

	/// <summary>
	/// Puts gun index in hand and the others away, so FindObjectOfType(Gun) finds that one.
	/// </summary>
	public void SwitchGun(int index)
	{
		for (int i = 0; i < guns.Length; i++)
		{
			guns[i].SetActive(i == index);
		}
		GunIndex = index;
	}
}
