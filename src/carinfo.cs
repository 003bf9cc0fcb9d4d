/*
 * Holds a car prefab's purchase price, read by carSelection's buy handling.
 */
using UnityEngine;

public class carinfo : MonoBehaviour 
{
	//data
	public int carcost;
}
