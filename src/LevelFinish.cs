/*
 * Animates a level-end screen. Both scrollbars rise from 0.25 to a cap of 0.5 in about 1.25 s, and
 * the slider fills at twice that rate. Once the slider is full, any key loads levelName.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFinish : MonoBehaviour {
	public int levelNumber = 1;
	public Scrollbar left;
	public Scrollbar right;
	public Slider text;
	public string levelName;
	// Use this for initialization
	void Start () {
		levelNumber++;
		left.value = 0.25f;
		right.value = 0.25f;
		text.value = 0;
	}
	
	// Update is called once per frame
	void Update () {
		float scrollSpeed = 0.2f; 

			left.value += scrollSpeed * Time.deltaTime;
		if (left.value >= 0.5f) {
			left.value = 0.5f;
		}
		right.value += scrollSpeed * Time.deltaTime;
		if (right.value >= 0.5f) {
			right.value = 0.5f;
		}
		text.value += scrollSpeed* 2* Time.deltaTime;
		// Slider clamps its value to maxValue, so with the default max of 1 this exact comparison
		// becomes true after about 2.5 s.
		if(Input.anyKeyDown && text.value == 1){
			Application.LoadLevel (levelName);
		}
	}
}
