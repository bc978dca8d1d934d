/*
 * Scrolls this object upward at speed units per second. Once it reaches top's height it jumps back
 * to down's height, so the scroll loops.
 */
using UnityEngine;

public class CreditsUI : MonoBehaviour {

	public float speed;
	public Transform top;
	public Transform down;
	// Use this for initialization
	void Start () {
		
	}

	void FixedUpdate () {

		transform.position = new Vector3 (transform.position.x ,transform.position.y + speed* Time.deltaTime,transform.position.z);
		if(transform.position.y >= top.position.y)
		{
			transform.position = new Vector3 (transform.position.x, down.position.y, transform.position.z);
		}
	}
}
