using UnityEngine;

public class EnemyMeleeAttack : MonoBehaviour {

	/// <summary>
	/// Attack runs once playerInRange is true and at least this many seconds have passed since the
	/// last reset.
	/// </summary>
	public float timeBetweenAttacks = 0.5f;     // The time in seconds between each attack.
	public int attackDamage = 10;               // The amount of health taken away per attack.


	GameObject player;                          // Reference to the player GameObject.
	ShieldEnergy playerHealth;             // Reference to the player's health.
	bool playerInRange;
	float timer;                                // Timer for counting up to the next attack.
	

	void Awake ()
	{
		// Set up the references.
		player = GameObject.FindGameObjectWithTag ("Player");
		// Runs in Awake, so a Player-tagged object that carries ShieldEnergy must already be in
		// the scene.
		playerHealth = player.GetComponent (typeof(ShieldEnergy)) as ShieldEnergy;
	}
	
	
	void OnTriggerEnter2D (Collider2D other)
	{
		// If the entering collider is the player...
		if(other.gameObject == player)
		{
			// ... the player is in range.
			playerInRange = true;
		}
	}
	
	
	void OnTriggerExit2D (Collider2D other)
	{
		// If the exiting collider is the player...
		if(other.gameObject == player)
		{
			// ... the player is no longer in range.
			playerInRange = false;
		}
	}
	
	
	void Update ()
	{
		// Add the time since Update was last called to the timer.
		timer += Time.deltaTime;
		
		// If the timer exceeds the time between attacks and the player is in range...
		if(timer >= timeBetweenAttacks && playerInRange)
		{
			// ... attack.
			Attack ();
		}
		
		// If the player has zero or less health...
		if(playerHealth.currentEnergy <= 0)
		{

		}
	}

	
	public void Attack () 
	{
		// Reset the timer.
		timer = 0f;
		
		// If the player has health to lose...
		if(playerHealth.currentEnergy > 0)
		{
			playerHealth.currentEnergy -= attackDamage;
		}
	}
}
