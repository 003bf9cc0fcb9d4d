/*
 * Draws a nitro bar 20 pixels wide per unit of RGKCar_Nitro.NitroleftInstance and pulses its alpha
 * as FadeTime swings between 1 and 4.9.
 */
using UnityEngine;
using RacingGameKit;
 
public class _boost : MonoBehaviour
{
    private float FadeMax;
    public float FadeTime = 2f;
    private bool fadein;
    private bool fadeout;
    // Use this for initialization
    void Start()
    {
     FadeMax = FadeTime;
        fadein = true;   
       
        
    }
 
    // Update is called once per frame
    void Update()
    {
        guiTexture.pixelInset = new Rect(transform.position.x, transform.position.y,20*RGKCar_Nitro.NitroleftInstance ,30);

        fadeIn();
    }

   
    void fadeIn()
    {

        Color b = guiTexture.color;
        // With FadeMax 2, FadeTime 1 gives alpha 0.5, and values from 2 up clamp to 1, so opacity
        // pulses between half and full.
        float alpha = Mathf.InverseLerp(0, 1, FadeTime / FadeMax); //Interpolation



       
            b.a = alpha;
        
            guiTexture.color = b;

        if (fadein)
        {
            FadeTime -= Time.deltaTime*10;
            if (FadeTime <= 1) fadein = false;
        }

        else//fade out
        {
            FadeTime += Time.deltaTime*10;
            if (FadeTime >= 4.9f) fadein = true;
        }
    }
}
