/*
 * Applies the same camera-distance culling and trigger-started movement as TriggerMovingCube, but
 * for MovingCubeVer2 cubes that each have a single direction. Any collider staying in the trigger
 * sets triggerStay_2 on every listed cube, with no tag check.
 */
using UnityEngine;

public class TriggerMovingCube_2 : MonoBehaviour {

	public Transform[] cubes_2;
	private MovingCubeVer2 cubeUp_2; 
	private float dist;
	private float dist_y, dist_z;
	public Camera mainCamera;

	// Use this for initialization
	void Start () {

	}



	void FixedUpdate(){

		for(int i = 0; i < cubes_2.Length; i++){

			dist_z = cubes_2[i].gameObject.transform.position.z - mainCamera.transform.position.z;

			if(dist_z < 0)dist_z = - dist_z;
			if(dist_z > 10){
				cubes_2[i].gameObject.renderer.enabled = false;
				cubes_2[i].gameObject.collider.enabled = false;

			}else{
				cubes_2[i].gameObject.renderer.enabled = true;
				cubes_2[i].gameObject.collider.enabled = true;

			// This lookup sits inside the visible branch, so a cube more than 10 units away along
			// z pauses its movement until the camera comes close again.
			cubeUp_2 = cubes_2[i].GetComponent<MovingCubeVer2> ();
			if(cubeUp_2.triggerStay_2 == true){
				
				// Refreshing speedMove_2 on every step replaces the zero the cube set at its
				// limit; the clamp in the direction method keeps the cube on the limit.
				cubeUp_2.speedMove_2 = cubeUp_2.speed_2 * Time.deltaTime;
				cubeUp_2.gameObject.renderer.material = cubeUp_2.secondMaterial_2;
				switch(cubeUp_2.direction_2){
				case "X":cubeUp_2.IndependentAnimationX(); break;
				case "-X":cubeUp_2.IndependentAnimation_minX(); break;
				case "Y":cubeUp_2.IndependentAnimationY(); break;
				case "-Y":cubeUp_2.IndependentAnimation_minY(); break;
				case "Z":cubeUp_2.IndependentAnimationZ(); break;
				case "-Z":cubeUp_2.IndependentAnimation_minZ(); break;
				}
			}
			
		

		}

	}

	}


	void OnTriggerStay(Collider obj){
	
		
		for(int i = 0; i < cubes_2.Length; i++){
			
			cubeUp_2 = cubes_2[i].GetComponent<MovingCubeVer2> ();
			
			cubeUp_2.triggerStay_2 = true;
			
		}

		
		
	}
}
