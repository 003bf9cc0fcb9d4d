/*
 * Toggles global audio on click. The static mute1 flag keeps its value across scene loads,
 * AudioListener.volume switches between 0 and 1, and sound_off_btn is shown while muted. Start
 * matches the button to the current flag.
 */
using UnityEngine;

public class mute : MonoBehaviour {

    public GameObject sound_off_btn;
    public static bool mute1 = false;
    RaycastHit hit = new RaycastHit();
    Ray ray = new Ray();

    // Use this for initialization
    void Start()
    {
        if (sound_off_btn)
        {
            if (mute1 == false)
            {
                sound_off_btn.SetActive(false);
            }
            else
            {
                sound_off_btn.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Fires only when this object has a collider and is clicked. Each click flips the flag and the
    /// volume together, so the two stay in step.
    /// </summary>
    void OnMouseDown()
    {
        print(" aaaa page name aaaaaaa   "+mute1);
            if (!mute1)
            {
                mute1 = true;
                AudioListener.volume = 0;
                sound_off_btn.SetActive(true);
            }
            else
            {
                mute1 = false;
                AudioListener.volume = 1;
                sound_off_btn.SetActive(false);
            }
        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
