/*
 * Rotates this object about z so its x axis points from its screen position toward the cursor,
 * plus rotationOffSet degrees; a cursor directly to the left gives 180.
 */
using UnityEngine;

public class GunControl : MonoBehaviour {

	public Vector3 mousePos;
	public Vector3 lookPos;
	public float angle;
	public int rotationOffSet;
	
	public Transform gun;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		lookPos = Camera.main.WorldToScreenPoint(transform.position);
		mousePos = Input.mousePosition - lookPos;
		mousePos.Normalize();
		angle = Mathf.Atan2(mousePos.y,mousePos.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.Euler(0,0,angle+rotationOffSet);

	}
}
