using UnityEngine;

public class teleportss : MonoBehaviour {
	
	
	
	public AudioClip teleportEnterAC;
	public string playerTag = "Player"; // The Tag that denotes a player


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void OnTriggerEnter(Collider col)
	{
		// Tag comparison is exact and case-sensitive.
		if(col.tag.Equals(playerTag)) // if the object entered is a player, then play the sound
		{
			// PlayOneShot lets overlapping entries each play without cutting off the last.
			audio.PlayOneShot(teleportEnterAC);
		}
	}
}
