/*
 * Lets this object be dragged with the mouse once dragging is unlocked. Pressing 2 while @object
 * is null sets canDrag, and nothing here clears it.
 */
using UnityEngine;

public class MoveObjects : MonoBehaviour {

	public float distance;
	public Vector3 curScreenPoint;
	public Vector3 curPosition;
	public bool canDrag;
	public Vector3 offset;
	public  GameObject  @object;

	public Vector3 screenPoint;


	// Update is called once per frame
	void Update () {
		if(@object == null && (Input.GetKeyDown(KeyCode.Alpha2))){
			canDrag = true;
		}
	}
	void OnMouseDown(){
		screenPoint = Camera.main.WorldToScreenPoint(transform.position);
		// Stores the gap between the object and the cursor's world point at the object's screen
		// depth, so the drag keeps that gap and the object does not jump onto the cursor.
		offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}
	void OnMouseDrag()
	{
		if(canDrag)
		{

			curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+ offset;
			transform.position = curPosition;
		}
		

	}
}
