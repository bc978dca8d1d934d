using UnityEngine;

public class Autorrotate : MonoBehaviour {
	public float rotateSpeed;
	public bool left;
	
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(left)
		{
			transform.Rotate(0,0,rotateSpeed* Time.deltaTime);
		}else
		{
			transform.Rotate(0,0,-rotateSpeed* Time.deltaTime);
		}
	}
}
