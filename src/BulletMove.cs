/*
 * Moves a bullet along its local right axis at bulletSpeed units per second. On any collision it
 * spawns an effect, and it destroys any Enemy it hits.
 */
using UnityEngine;

public class BulletMove : MonoBehaviour {

	public float bulletSpeed;
	public GameObject effect;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.right * Time.deltaTime * bulletSpeed);
		Destroy (gameObject , 5);

		}

	void OnCollisionEnter2D(Collision2D collision)
	{
		// A bullet that touches the Player is kept, but the effect below still spawns.
		if(collision.gameObject.tag != "Player")
		{
			Destroy(gameObject);

		}
		Instantiate(effect,transform.position,Quaternion.identity);

		if(collision.gameObject.tag == "Enemy")
		{
			Destroy(collision.gameObject);
		}
	}
}
