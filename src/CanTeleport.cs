/*
 * Holds a tunable teleport height offset, defaulting to 4, on a GameObject.
 */
using UnityEngine;

public class CanTeleport : MonoBehaviour {
	
	public float teleportHeightOffset = 4f;
			
}
