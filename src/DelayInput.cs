using UnityEngine;

/// <summary>
/// Has no behaviour in its current form.
/// </summary>
public class DelayInput : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
