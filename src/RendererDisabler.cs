using UnityEngine;

public class RendererDisabler : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Hides the mesh only; the object and its other components stay active.
		GetComponent<MeshRenderer> ().enabled = false;
	}
}
