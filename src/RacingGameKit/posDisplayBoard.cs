/*
 * Declares a component with an empty Start, listed in the add-component menu under a Racer
 * Register entry.
 */
using UnityEngine;

namespace RacingGameKit
{
	[AddComponentMenu("Racing Game Kit/Game Mechanics/Racer Register")]
	public class posDisplayBoard : MonoBehaviour
	{

		void Start () {
			
		}
	}
}
