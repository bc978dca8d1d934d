/*
 * When the Player enters this trigger, moves spawnPoint to this x, keeping spawnPoint's own y and
 * z, and then destroys the checkpoint so it fires only once.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {
	public Transform spawnPoint;
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Player")
		{
			spawnPoint.position = new Vector3(transform.position.x,spawnPoint.position.y,spawnPoint.position.z);
			Destroy(gameObject);
		}
	}
}
