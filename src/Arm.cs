using UnityEngine;

public class Arm : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 pos = Input.mousePosition;
		// The object is converted to screen space so that it and the mouse are compared in the
		// same pixel coordinates.
		Vector3 playerPos = Camera.main.WorldToScreenPoint(transform.position);
		pos -= playerPos;
		pos.Normalize();
		// Atan2 gives the angle from the +X axis, for example (0,1) gives 90 degrees.
		float angle = Mathf.Atan2(pos.y,pos.x) * Mathf.Rad2Deg;
		print(angle);
		transform.rotation = Quaternion.Euler(0,0, angle);
	
	}
}
