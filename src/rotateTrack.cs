using UnityEngine;

public class rotateTrack : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Spins 13 degrees per second about local z, whatever the frame rate.
		transform.Rotate (0.0f, 0.0f,Time.deltaTime*13, Space.Self);
	}
}
