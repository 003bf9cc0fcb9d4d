using UnityEngine;
 
/// <summary>
/// Only holds a GUIStyle that can be set in the inspector.
/// </summary>
public class _guistyle : MonoBehaviour
{
    public GUIStyle gangamstyle;
    // Use this for initialization
    void Start()
    {      
    }
 
    // Update is called once per frame
    void Update()
    {      
    }
}
