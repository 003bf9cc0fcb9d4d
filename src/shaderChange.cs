using UnityEngine;

public class shaderChange : MonoBehaviour {
	Shader shader2;
	GameObject light;
	// Use this for initialization
	void Start () {
	Shader shader = Shader.Find("Self-Illumin/Diffuse");
		light = GameObject.Find("Directional light");
			// Without a "Directional light" the object switches to a self-illuminated shader so it
			// still shows.
			if(light == null){
				Debug.Log("light off");
			renderer.material.shader =shader;
			}
			else{
				Debug.Log("light 0n");
			}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
