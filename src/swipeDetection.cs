/*
 * Classifies a mouse or single-touch drag as an up, down, left or right swipe from the direction
 * between press and release, and only logs the result.
 */
using UnityEngine;

public class swipeDetection : MonoBehaviour {

	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;

	// Update is called once per frame
	void Update () {
		Swipe ();
	}

	public void Swipe()
	{

		if (Input.GetMouseButtonDown (0)) {
						firstPressPos = new Vector2 (Input.mousePosition.x,Input.mousePosition.y);	
				}

		if (Input.GetMouseButtonUp (0)) {
						secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
						currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
						// After normalizing, the other component must lie strictly between -0.5
						// and 0.5, so only drags within 30 degrees of an axis count. For example,
						// (3,4) becomes (0.6,0.8) and fails every test, so nothing is logged; a
						// tap with no movement normalizes to zero and also matches none.
						currentSwipe.Normalize ();
						//Up Swipe 

						if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
								Debug.Log ("up swipe");
						}
						//Down Swipe 

						if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
							Debug.Log("down swipe");
						}
						//Left Swipe 

						if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
							Debug.Log("left swipe");
						}
						//Right Swipe 

						if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
							Debug.Log("right swipe");
						}
				}

	}

}
