/*
 * After Time.time passes time_parent_start, each physics step eases this object toward the
 * camera's local position plus (L, R, 0), keeping weight 0.98 on its current position.
 */
using UnityEngine;

public class backgroundParentToCamera : MonoBehaviour {
	
	
	public GameObject MainCamera;	
	
	public Vector3 transSphere;
	public Vector3 Dist;
	
	public float L;
	public float R;
	
	public bool enableScript;
	
	public float time_parent_start;

	
	void Start () {
		
		MainCamera = GameObject.Find("Main Camera");
		
		enableScript = false;
			
	}
	
	
	void FixedUpdate() {
		
	if(Time.time > time_parent_start) {	

			Dist = new Vector3(L, R, 0);

			transSphere = MainCamera.transform.localPosition + Dist;
		
			transform.position = Vector3.Slerp(transSphere, transform.localPosition, 0.98f);
			
	}
	}
}
