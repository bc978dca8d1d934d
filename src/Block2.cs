using UnityEngine;

public class Block2 : MonoBehaviour {

	public GameObject b;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fires every physics step while a canMove object overlaps; b stays active after that object
	/// leaves.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.tag == "canMove")
		{
			b.gameObject.SetActive(true);
		}
	}
}
