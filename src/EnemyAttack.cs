using UnityEngine;

public class EnemyAttack : MonoBehaviour {

	public float speed;
	public GameObject buulet;
	
	public bool canShoot;
	public float timer;
	public float shootTimer;

	// Use this for initialization
	void Start () {
		timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// Fires at most once per frame, so a shootTimer below one frame's length still gives only
		// one bullet per frame.
		if (timer >= shootTimer) 
		{
			canShoot = true;
			// Resetting to zero drops the leftover time, so the real interval is slightly longer
			// than shootTimer.
			timer = 0;
			
		} else
		{
			canShoot = false;
		}

		if(canShoot)
		{

		Instantiate(buulet,transform.position, transform.rotation);
		}
		
		}
		
		
		}
