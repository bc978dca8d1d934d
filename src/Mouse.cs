/*
 * Sets the cursor to cursorTextureStart when the object starts. It switches to cursorTexture while
 * the pointer is over this object's collider and switches back on exit.
 */
using UnityEngine;

public class Mouse : MonoBehaviour {

	public Texture2D cursorTextureStart;
	public Texture2D cursorTexture;
	public CursorMode cursorMode = CursorMode.Auto;
	public Vector2 hotSpot = Vector2.zero;
	public Texture2D cursorTextureExit;


	void OnMouseEnter () {
		Cursor.SetCursor (cursorTexture, hotSpot, cursorMode);
	
	}

	void OnMouseExit () {
		// Reverts with a zero hotspot instead of hotSpot.
		Cursor.SetCursor(cursorTextureStart, Vector2.zero, cursorMode);
		
	}
	void Start () {
		Cursor.SetCursor(cursorTextureStart,hotSpot,cursorMode);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
