using UnityEngine;

public class Coin : MonoBehaviour {

	/// <summary>
	/// Degrees per second about the local Y axis, scaled by frame time.
	/// </summary>
	public float rotateSpeed = 17;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaling by deltaTime keeps the spin rate independent of frame rate.
		transform.Rotate (0,rotateSpeed * Time.deltaTime,0);
		
	}
}
