/*
 * Moves a walker back and forth while the walk clip plays and snaps its yaw near each end. Two
 * one-shot flags keep each turn from firing every frame, and ResetRot clears both of them 0.3
 * seconds after any turn.
 */
using UnityEngine;

/// <summary>
/// Same walker as walked2 but moving toward negative x, from x 127 to 109.8, with mirrored turn
/// angles and limits.
/// </summary>
public class walked3 : MonoBehaviour {
	public Animation anim;
	private Vector3 pos1 = new Vector3(127,93,-20);
	public bool walking = true;
	private Vector3 pos2 = new Vector3(-560,93,-20);
	public float speed = 0.05f;
	
	private bool rotate;
	private bool rotated;
	
	
	
	public void waked(){
		walking = false;
		rotate = false;
	}
	void Start(){
		
		anim = GetComponent<Animation>();
		
		
		
	}
	public void trans(){
		
		transform.localEulerAngles = new Vector3 (0, 100, 0);
		Invoke("ResetRot", 0.3f);
		
		
	}
	public void trnsd(){
		
		transform.localEulerAngles = new Vector3 (0, 277, 0);
		Invoke("ResetRot", 0.3f);
		
		
	}
	private void ResetRot(){
		
		rotate = false;
		rotated = false;
		
	}
	void Update () {
		
		if(walking){
			// Here x = 127 − 687 × t, so t = 0.025 gives 109.825 and t = 0 gives 127; both turn
			// points, 113 and 124, lie inside that range.
			transform.position = Vector3.Lerp (pos1, pos2, Mathf.PingPong (Time.time * speed, 0.025f));
			anim.CrossFade ("walk");
		}
		
		
		
		if(transform.position.x <= 113 && rotate == false){
			
			trans();
			rotate = true;	
			
		}
		
		if(transform.position.x >= 124 && rotated == false){
			
			trnsd();
			rotated = true;	
			
		}
		
	}
}
