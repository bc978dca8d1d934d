/*
 * Each frame, records this object's position and the mouse's world position. While the left button
 * is held, spawnLaser casts a 2D ray from the object toward the mouse, up to distance units long,
 * and draws a debug line between the two points.
 */
using UnityEngine;

public class Fire : MonoBehaviour {

	public float distance = 100.0f;//lazer
	
	
	
	public  GameObject prefab;
	public Vector3 mousePos;
	public Vector3 lookPos;
	public float bulletSpeed;
	
	public Transform firePoint;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		lookPos = transform.position;
		mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if(Input.GetMouseButton(0))
		{
			spawnLaser();
		}
	}

	public void spawnLaser()
	{
			// Dropping z turns both points into 2D vectors, so their difference becomes the ray
			// direction.
			Vector2 lookPosTemp = new Vector2(lookPos.x,lookPos.y);
			Vector2 mousePosTemp = new Vector2(mousePos.x,mousePos.y);
			
			RaycastHit2D hit = Physics2D.Raycast(lookPosTemp, mousePosTemp-lookPosTemp, distance);
			
			Debug.DrawLine(lookPosTemp,mousePosTemp);
	}
}
