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
		// The pieces are created once and reused; nothing here moves or scales them afterwards.
		if(start == null)
			start = Instantiate(laserStart,transform.position,Quaternion.identity) as GameObject;
		if(middle == null)
			middle = Instantiate(laserMiddle,transform.position,Quaternion.identity) as GameObject;

		laserDirection = transform.right;
		// The ray goes along the object's local +X axis, up to maxLaserSize units.
		RaycastHit2D hit = Physics2D.Raycast(transform.position,laserDirection,maxLaserSize);
		currentLaserSize = maxLaserSize;
		if(hit.collider!= null)
		{
			// The length is measured to the hit collider's pivot, not to hit.point, so it can
			// overshoot or fall short of the surface.
			currentLaserSize = Vector2.Distance(hit.collider.transform.position,transform.position);
			
			// The end piece exists only while something is hit and is removed when nothing is.
			if(end == null)
				end = Instantiate(laserEnd,transform.position,Quaternion.identity) as GameObject;
		}
		else if(end != null)
			Destroy(end);
}
}
