/*
 * Turns this object to face the cursor and fires laser prefabs toward it, with a separate cooldown
 * for each mouse button. A left click fires once and then locks that button while timer counts
 * down from shootCount. A right click fires and also schedules another spawnLaser call through
 * InvokeRepeating, then locks for shootCount1. spawnLaser projects the cursor to a world point,
 * aims the new object at that point and pushes it forward with a force.
 */
using UnityEngine;

public class Gun : MonoBehaviour {
    public Vector3 mousePos;
    public Vector3 lookPos;
    public float angle;
    public int rotationOffSet;
    public float distance = 10.0f;

    //lazer Prefab
    public GameObject prefab;
    public float bulletSpeed;
    public float shootCount;
    public float timer;
    public bool canShoot;
    public float shootCount1;
    public float timer1;
    public bool canShoot1;


    // Use this for initialization
    void Start() {
        // Starting with full timers and both flags true lets the first click of either button fire
        // at once.
        timer = shootCount;
        canShoot = true;
        timer1 = shootCount1;
        canShoot1 = true;
    }

    // Update is called once per frame
    void Update() {
        lookPos = Camera.main.WorldToScreenPoint(transform.position);
        mousePos = Input.mousePosition - lookPos;
        // Atan2 of the screen offset gives the angle from +x in degrees; a cursor straight above
        // gives 90, and rotationOffSet is added on top.
        angle = Mathf.Atan2(mousePos.y, mousePos.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(angle + rotationOffSet, Vector3.forward);
        
        if (canShoot)
        {
            //shoot
            if (Input.GetMouseButtonDown(0))
            {
                canShoot = false;
                spawnLaser();
                timer = shootCount;
            }
        }
        if (canShoot == false)
        {
            // Counts down by frame time; with shootCount 0.5, the left button stays locked for
            // about half a second after a shot.
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                canShoot = true;
                timer = shootCount;
            }
        }

        if (canShoot1)
        {
            //shoot
            if (Input.GetMouseButtonDown(1))
            {
                canShoot1 = false;
                spawnLaser();
                InvokeRepeating("spawnLaser", 0.2f,0);
                timer1 = shootCount1;
            }
        }
        if (canShoot1 == false)
        {
            timer1 -= Time.deltaTime;
            if (timer1 <= 0)
            {
                canShoot1 = true;
                timer1 = shootCount1;
            }
        }

        
    }


	public void spawnLaser()
	{
		Vector3 fizzTemp;
		GameObject fizz;
		fizzTemp = new Vector3(Input.mousePosition.x,
		                       Input.mousePosition.y,
		                       distance);
		fizzTemp = Camera.main.ScreenToWorldPoint(fizzTemp);
		
		fizz = Instantiate(prefab,
		                   transform.position,
		                   transform.rotation) as GameObject;
		fizz.transform.LookAt(fizzTemp);
		Debug.Log(fizzTemp);

		// The legacy rigidbody shortcut is the 3D Rigidbody, and after LookAt the force follows
		// the direction toward the cursor point.
		fizz.rigidbody.AddForce(fizz.transform.forward * bulletSpeed);
		// Each laser is removed five seconds after it spawns.
		Destroy (fizz , 5);
	}
	}
