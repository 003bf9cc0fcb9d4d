// Stand-in for the EasyFlow motion-blur plug-in's marker: the component that tags an object for
// the blur. The blur itself is rendering and is not rebuilt, so the marker is empty.
using UnityEngine;

public class EasyflowObject : MonoBehaviour {
}
