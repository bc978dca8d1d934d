using UnityEngine;

public class Block : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Any Bullet-tagged object that enters this trigger is removed.
		if(other.gameObject.tag == "Bullet")
		{
			Destroy(other.gameObject);
		}
	}
}
