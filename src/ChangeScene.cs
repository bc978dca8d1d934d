using UnityEngine;

public class ChangeScene : MonoBehaviour {
	public string sceneName;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			// sceneName must name a scene that is included in the build, or the load fails.
			Application.LoadLevel(sceneName);
		}
	}
}
