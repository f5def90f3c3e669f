using UnityEngine;

/// <summary>
/// The helicopter's attack; HeliDestroy switches it off when the helicopter is shot down.
/// </summary>
public class HeliActivationAttack : MonoBehaviour {
}
