using UnityEngine;

public class MouseInScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Locks the cursor and hides it while the game has focus.
		Screen.lockCursor = true;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
