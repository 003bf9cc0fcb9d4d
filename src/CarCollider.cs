using UnityEngine;

/// <summary>
/// Holds whether the gates are open; a race opens them at its start and again after a crash.
/// </summary>
public class CarCollider : MonoBehaviour {
	public static bool openGates;
}
