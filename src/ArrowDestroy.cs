using UnityEngine;

public class ArrowDestroy : MonoBehaviour {

	public GameObject gameObj;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Destroys this object on the first frame after the referenced object is gone.
		if(gameObj == null){
			Destroy (gameObject);
		}
	}
}
