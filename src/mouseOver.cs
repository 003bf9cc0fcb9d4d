/*
 * Logs a debug message every frame the pointer hovers this collider.
 */
using UnityEngine;

public class mouseOver : MonoBehaviour
{
    void OnMouseOver()
    {
        Debug.Log("aaya re");
    }
}
