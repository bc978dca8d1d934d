using UnityEngine;

public class DONTDELETE : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Keeps this object alive across scene loads, so loading a scene that also has it creates
		// another copy.
		DontDestroyOnLoad(transform.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
