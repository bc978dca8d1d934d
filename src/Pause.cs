using UnityEngine;

public class Pause : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadedLevel()
	{
		// Reads the key and discards the result.
		Input.GetKeyDown(KeyCode.Escape);
	}

	public void QuitApplication()
	{
		// Does nothing in the editor; it only closes a built player.
		Application.Quit();
	}
}
