/*
 * On Start, finds one object tagged AI, stores it in a new list and logs its name.
 */
using UnityEngine;
using System.Collections.Generic;

public class AiControll : MonoBehaviour {
   
	List<GameObject> aicar;
	
    // Use this for initialization
    void Awake()
    {
    }
	
    void Start () {
		aicar=new List<GameObject>();
		GameObject ai = GameObject.FindGameObjectWithTag("AI");
		aicar.Add(ai);
		Debug.Log("aiasdj:"+ai.gameObject.name);
	}
}
