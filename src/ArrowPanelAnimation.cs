/*
 * Scrolls the texture of one material on this object's renderer, chosen by indexValue, with the
 * offset growing as Time.time times AnimationSpeed. The front flag scrolls vertically, reversed by
 * backward; otherwise it scrolls horizontally, reversed by ToLeft.
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour {
	
	public bool ToLeft;
	public bool backward;
	public bool front;
	public bool StartAnimation = true;
	public float AnimationSpeed = 1.0f;
	public float offset;
	public int indexValue;
	
	void FixedUpdate ()
	{
		offset = Time.time * AnimationSpeed;
		if (front)
		{
			if (backward)
				offset *= -1;
			// The current x is kept, so only the vertical offset moves. For example, Time.time 3
			// at speed 0.5 gives a y offset of 1.5, or -1.5 when backward is set.
			renderer.materials[indexValue].mainTextureOffset = new Vector2 (renderer.materials[indexValue].mainTextureOffset.x, offset);
			if (offset >= 10 || offset <= -10)
				offset = 0;

		}
		else
		{
			if(ToLeft)
	            offset *= -1;
            renderer.materials[indexValue].mainTextureOffset = new Vector2(offset, renderer.materials[indexValue].mainTextureOffset.y);
			if (offset >= 10 || offset <= -10)
				offset = 0;
		}
	}
}
