using UnityEngine;

public class Rstart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// Pressing R reloads the scene that is currently open, which resets every object in it.
		if (Input.GetKeyDown(KeyCode.R)) {
		
			Application.LoadLevel(Application.loadedLevel);
		}
	
	}
}
