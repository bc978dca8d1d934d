/*
 * Draws a laser from this object along its right axis using three spawned pieces. A start piece
 * sits at the origin, and a middle piece is centered on the beam and stretched to its length. An
 * end piece sits at the hit point and exists only while a 2D ray hits something within
 * maxLaserSize.
 */
using UnityEngine;


public class LaserScript : MonoBehaviour {


	public GameObject laserStart;
	public GameObject laserMiddle;
	public GameObject laserEnd;
	
	private GameObject start;
	private GameObject middle;
	private GameObject end;
	
	public Vector2 laserDirection;
	public float  maxLaserSize = 20f;
	public float currentLaserSize;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The start and middle pieces are created on the first Update and reused after that.
		if(start == null)
			start = Instantiate(laserStart,transform.position,Quaternion.identity) as GameObject;
		if(middle == null)
			middle = Instantiate(laserMiddle,transform.position,Quaternion.identity) as GameObject;

		laserDirection = transform.right;
		RaycastHit2D hit = Physics2D.Raycast(transform.position,laserDirection,maxLaserSize);
		currentLaserSize = maxLaserSize;
		if(hit.collider!= null)
		{
			// Shortens the beam to the hit point; a hit 6 units away gives the middle an x scale
			// of 6, centered 3 units out.
			currentLaserSize = Vector2.Distance(hit.point,transform.position);
			
			// The end piece is created on the first frame with a hit and destroyed on the first
			// frame without one.
			if(end == null)
				end = Instantiate(laserEnd,transform.position,Quaternion.identity) as GameObject;
		}
		else if(end != null)
			Destroy(end);

		start.transform.position = transform.position;
		middle.transform.position = transform.position + (Vector3)laserDirection * (currentLaserSize / 2);
		middle.transform.rotation = transform.rotation;
		middle.transform.localScale = new Vector3(currentLaserSize, middle.transform.localScale.y, middle.transform.localScale.z);
		if(end != null)
			end.transform.position = transform.position + (Vector3)laserDirection * currentLaserSize;
}
}
