/*
 * Moves a walker back and forth while the walk clip plays and snaps its yaw near each end. Two
 * one-shot flags keep each turn from firing every frame, and ResetRot clears both of them 0.3
 * seconds after any turn.
 */
using UnityEngine;

/// <summary>
/// Background walker that ping-pongs along x between pos1 and pos2 and turns near the ends of its
/// walk, x 94 to 116.65.
/// </summary>
public class walked2 : MonoBehaviour {
	public Animation anim;
	private Vector3 pos1 = new Vector3(94,93,-14);
	public bool walking = true;
	private Vector3 pos2 = new Vector3(1000,93,-14);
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
		
		transform.localEulerAngles = new Vector3 (0, 270, 0);
		Invoke("ResetRot", 0.3f);
		
		
	}
	public void trnsd(){
		
		transform.localEulerAngles = new Vector3 (0, 102, 0);
		Invoke("ResetRot", 0.3f);
		
		
	}
	private void ResetRot(){
		
		rotate = false;
		rotated = false;
		
	}
	void Update () {
		
		if(walking){
			// PingPong over 0.025 at speed 0.05 makes each leg last 0.5 s, and t = 0.025 puts x at
			// 94 + 906 × 0.025 = 116.65, past the 113 turn point.
			transform.position = Vector3.Lerp (pos1, pos2, Mathf.PingPong (Time.time * speed, 0.025f));
			anim.CrossFade ("walk");
		}
		
		
		
		if(transform.position.x >= 113 && rotate == false){
			
			trans();
			rotate = true;	
			
		}
		
		if(transform.position.x <= 97 && rotated == false){
			
			trnsd();
			rotated = true;	
			
		}
		
	}
}
