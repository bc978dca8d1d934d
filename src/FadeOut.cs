/*
 * Highlights one of three UI images with keys 1, 2 and 3. The chosen image crossfades to full
 * alpha and the other two to 0.1 over half a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeOut : MonoBehaviour {

	public Image imageOne;
	public Image imageTwo;
	public Image imageThree;

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Alpha1)){
			// Passing false means the fade runs on scaled time, so it stalls while Time.timeScale
			// is 0.
			imageOne.CrossFadeAlpha(1, 0.5f, false);
			imageTwo.CrossFadeAlpha (0.1f, 0.5f, false);
			imageThree.CrossFadeAlpha (0.1f, 0.5f, false);
		}
		
		if(Input.GetKeyDown(KeyCode.Alpha2)){
			imageOne.CrossFadeAlpha(0.1f, 0.5f, false);
			imageTwo.CrossFadeAlpha (1, 0.5f, false);
			imageThree.CrossFadeAlpha (0.1f, 0.5f, false);
		}
		
		if(Input.GetKeyDown(KeyCode.Alpha3)){
			imageOne.CrossFadeAlpha(0.1f, 0.5f, false);
			imageTwo.CrossFadeAlpha (0.1f, 0.5f, false);
			imageThree.CrossFadeAlpha (1, 0.5f, false);
		}
	}
}
