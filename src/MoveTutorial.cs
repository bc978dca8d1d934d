using UnityEngine;

public class MoveTutorial : MonoBehaviour {
	public GameObject moveTutorial;

	// Use this for initialization
	void Start () {
		// The hint is hidden until the player enters this trigger and hidden again when the player
		// leaves.
		moveTutorial.gameObject.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			moveTutorial.gameObject.SetActive(true);
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			moveTutorial.gameObject.SetActive(false);
		}
	}
}
