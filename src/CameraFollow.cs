/*
 * Keeps a camera trailing a target. Each frame it eases toward a point that sits height above and
 * distance behind the target, in the target's local space, and then turns to face the target.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	//カメラが見つめる対象
	public Transform target;
	
	//対象から離す距離
	public float distance = 3.0f;
	
	//対象から離す高さ
	public float height = 3.0f;
	
	//移動の速さ
	public float damping = 5.0f;
	
	//滑らかに回転するか
	public bool smoothRotation = true;
	//回転制御
	public float rotationDamping = 10.0f;
	//回転を中止するオプション、オンにすると、回転しなくなる
	public bool lockRotation = false;
	void Update(){
		Vector3 wantedPosition = target.TransformPoint(0, height, -distance);
		// Lerping by deltaTime*damping covers that fraction of the gap each frame; at damping 5
		// and 60 fps it covers about 8% of the gap.
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
		if(smoothRotation){
			Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position,
			                                                    target.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation,
			                                      Time.deltaTime * rotationDamping);
		}else transform.LookAt(target, target.up);
		// This runs last, so it overrides the rotation chosen above and zeroes the local rotation.
		if(lockRotation){
			transform.localRotation = Quaternion.Euler(0, 0, 0);
		}
		
	}
}
