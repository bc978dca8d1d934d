/*
 * Lets the player pick one of three abilities with keys 1, 2 and 3, and show it with a left click.
 * Each key sets its own flag and clears the other two. A click then activates the selected object
 * and deactivates the rest. Start hides all three, so nothing shows until the first click. If
 * several keys are pressed in one frame, the later check wins, so 3 beats 2 and 2 beats 1.
 */
using UnityEngine;

public class AbilityChange : MonoBehaviour {

	public GameObject gun;
	public GameObject tele;
	public GameObject shield;
	public bool gunAct = false;
	public bool teleAct = false;
	public bool shieldAct = false;
	
	// Use this for initialization
	void Start () {
		shield.gameObject.SetActive (false);
		gun.gameObject.SetActive (false);
		tele.gameObject.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Alpha1))
		{
			gunAct = true;
			teleAct = false;
			shieldAct = false;
		}
		
		if(Input.GetKeyDown(KeyCode.Alpha2)){
			gunAct = false;
			teleAct = true;
			shieldAct = false;
		}
		
		if(Input.GetKeyDown(KeyCode.Alpha3))
		{
			gunAct = false;
			teleAct = false;
			shieldAct = true;
		}
		
		if(Input.GetMouseButtonDown(0)){
			if(gunAct)
			{
				gun.gameObject.SetActive(true);
			}
			else{
				gun.gameObject.SetActive(false);
			}
			
			if(teleAct)
			{
				tele.gameObject.SetActive(true);
			}
			else{
				tele.gameObject.SetActive(false);
			}
			
			if(shieldAct)
			{
				shield.gameObject.SetActive(true);
			}
			else{
				shield.gameObject.SetActive(false);
			}
		}
	}
}
