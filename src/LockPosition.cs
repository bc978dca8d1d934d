using UnityEngine;

public class LockPosition : MonoBehaviour {
	public Transform @lock;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Follows the target's X only; Y and Z stay where they were.
		transform.position = new Vector3 (@lock.position.x, transform.position.y, transform.position.z);
	
	}
}
