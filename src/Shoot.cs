using UnityEngine;

public class Shoot : MonoBehaviour {

	public GameObject gun;
	public GameObject gun2;
	// Use this for initialization
	void Start () {
		gun.gameObject.SetActive (false);
		gun2.gameObject.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Both guns are shown when the player enters and are never hidden again here.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			gun.gameObject.SetActive(true);
			gun2.gameObject.SetActive(true);

		}
	}
}
