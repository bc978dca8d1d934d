/*
 * On each left click, spawns the bullet prefab at this object and casts a 3D ray from the main
 * camera through the cursor. If the ray hits a rigidbody tagged Enemy, that object is destroyed
 * and pushed at the hit point along the ray.
 */
using UnityEngine;

public class FirePoint : MonoBehaviour {

	public  Transform firePoint;
	public Transform bullet;
	public float pokeForce;


	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Effect();
			
			// Physics.Raycast tests only 3D colliders, so 2D colliders are never hit here.
			if(Physics.Raycast(ray,out hit))
			{
				Debug.DrawLine(transform.position,hit.point);
				if(hit.rigidbody != null && hit.rigidbody.tag == "Enemy")
				{
					Destroy(hit.transform.gameObject);
					hit.rigidbody.AddForceAtPosition(ray.direction * pokeForce , hit.point);
				}
				
				
			}
		}
	}
	
	/// <summary>
	/// Casts a 2D ray from firePoint toward the cursor's world point, up to 100 units, and draws a
	/// debug line.
	/// </summary>
	void Shoot()
	{
		Vector2 mousePos = new Vector2 (Input.mousePosition.x,Input.mousePosition.y);
		mousePos = Camera.main.ScreenToWorldPoint (mousePos);
		
		Vector2 firePointPos = new Vector2 (firePoint.position.x, firePoint.position.y);
		
		RaycastHit2D hit = Physics2D.Raycast (firePointPos, mousePos - firePointPos, 100);
		
		Debug.DrawLine (firePointPos, mousePos - firePointPos);
		

	}

	
	void Effect()
	{

		Instantiate(bullet,transform.position,transform.rotation);
	}
	
}
