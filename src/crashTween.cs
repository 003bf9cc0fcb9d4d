/*
 * When enabled, tweens the object's x to valx over 0.2 seconds. When disabled, it snaps back to a
 * fixed start position, so the next enable slides in again.
 */
using UnityEngine;

public class crashTween : MonoBehaviour {
	
	Vector3 _playPos =new Vector3(0.25f,0.03f,1.45f);
	public float valx = 0.25F;
	void OnEnable () {
			iTween.MoveTo(gameObject,iTween.Hash("x",valx,"time",0.2f,"easetype","easeInStrong"));
	}
	
	void OnDisable () {
		gameObject.transform.position = new Vector3(1.21f,0.77f,1.45f);
	}
	
	}
