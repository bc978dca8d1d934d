/*
 * Makes the camera follow the object tagged Player in x and y, with a dead zone on each axis and a
 * clamp to a rectangle, while z stays unchanged. Start looks up the player once, so the tagged
 * object must exist by then.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {
	

	public float xMargin = 1f;
	public float yMargin = 1f;
	public float xSmooth = 8f;   //カメラ移動速度（横）
	public float ySmooth = 8f;   //カメラ移動速度（縦）
	public Vector2 maxXandY;     //座標制限（最大値）
	public Vector2 minXandY;     //座標制御（最小値）

	private Transform player;    //プレイヤー座標
	private float targetX;       //カメラX座標
	private float targetY;       //カメラY座標
	
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;//プレイヤーを追いかけるように設定
	}

	void Update () {
		targetX = transform.position.x;		
		targetY = transform.position.y;
		// An axis moves only when the player is farther away than its margin; with xMargin 1, a
		// camera at x 0 and a player at 0.8, x stays put.
		if (Mathf.Abs (targetX - player.position.x) > xMargin) {
			targetX = Mathf.Lerp(targetX,player.position.x, xSmooth*Time.deltaTime);
		}
		if (Mathf.Abs (targetY - player.position.y) > yMargin) {
			targetY = Mathf.Lerp(targetY,player.position.y, ySmooth*Time.deltaTime);
		}

		// Clamping after the lerp keeps the camera inside minXandY..maxXandY even when the player
		// goes past the edges.
		targetX = Mathf.Clamp (targetX, minXandY.x, maxXandY.x);
		targetY = Mathf.Clamp (targetY, minXandY.y, maxXandY.y);

		transform.position = new Vector3 (targetX, targetY, transform.position.z);
	}


}
