/*
 * While this car is inside a side- or AI-tagged trigger, plays a collision sound, flashes a fire
 * effect at the car and drains the shared static health every physics step. Any trigger exit stops
 * all of this. Start hides the fire and clears static race flags.
 */
using UnityEngine;

public class collisionDetaction : MonoBehaviour {
	public GameObject fire;
	private float timer;
	GameObject player;
	private bool hit;
	private Vector3 direction;
	private RacingGameKit.Racer_Register _raceReg;
	public float Dec_health;
	public static  bool health_reduce_bool = false;
	public AudioClip collisionSound;
	void Start () {
		health_reduce_bool = false;
		_raceReg = (RacingGameKit.Racer_Register)GetComponent(typeof(RacingGameKit.Racer_Register));
		hit= false;
		fire.renderer.enabled = false;
		timer = 0;
		RaceUIMobileSample.StartRace_Dallelix = false;
		 
	}
 
 	void FixedUpdate () {
		if (hit) {
			// Started only when not already playing, so the clip plays through during contact.
			if (audio.clip != collisionSound || !audio.isPlaying) {
				audio.clip = collisionSound;
				audio.Play ();
			}
			// Inside FixedUpdate, Time.deltaTime is the fixed step, so health falls by 1/15 per
			// second of contact; a full 1.0 drains after 15 seconds.
			RGKCar_health.HealthLeftInstance -= Time.deltaTime / 15;
			 

			}
		}
	void OnTriggerStay(Collider obj){
				
		if(obj.gameObject.tag == "side" || obj.gameObject.tag == "AI"){
			fire.transform.position = transform.position;//track object transform
			hit = true;
			timer = timer + Time.deltaTime;
			Dec_health=-2F;
		// The timer accumulates during contact, so the fire shows only for the first 0.18 seconds
		// and then stays hidden until OnTriggerExit resets the timer.
		if (timer < 0.18) {
			fire.renderer.enabled = true;
				}
		else{fire.renderer.enabled = false;}   
			
		}
		}
	/// <summary>
	/// Runs for any collider leaving, whatever its tag, so exiting an unrelated trigger also ends
	/// the hit state.
	/// </summary>
	void OnTriggerExit(Collider obj){
		hit = false;
		fire.renderer.enabled = false;
		timer = 0;}
}
