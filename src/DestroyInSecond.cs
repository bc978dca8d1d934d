using UnityEngine;

public class DestroyInSecond : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Same as BulletMove, the timer is scheduled again each frame, so the object lasts one
		// second after the last frame.
		Destroy (gameObject , 1);
	}
}
