/*
 * Drives a list of MovingCubeUp cubes from one trigger volume. Any collider without the
 * "destroyable" tag inside the trigger marks every listed cube as triggered. From then on, each
 * physics step moves every triggered cube either along its single direction or through its
 * pathDirection sequence. Cubes more than 10 units from the camera along z are hidden and lose
 * their collider, whether or not they move.
 */
using UnityEngine;

public class TriggerMovingCube : MonoBehaviour {

	public Transform[] cubes;
	private float dist_z;
	public Camera mainCamera;
	private bool nowStop;
	private bool isFinish;
	
	void Start () {

	}
	
	
	void Update () {
	
	}
	
	void FixedUpdate(){
		for (int i = 0; i < cubes.Length; i++) {
			MovingCubeUp cubeUp = cubes [i].GetComponent<MovingCubeUp> ();
			// Only the z distance counts; offsets from the camera in x and y are ignored.
			dist_z = cubes[i].gameObject.transform.position.z - mainCamera.transform.position.z;
			
			if(dist_z < 0)dist_z = -dist_z;
			
			if(dist_z > 10){
				cubeUp.gameObject.renderer.enabled = false;
				cubeUp.gameObject.collider.enabled = false;
				
			}else{
				cubeUp.gameObject.renderer.enabled = true;
				cubeUp.gameObject.collider.enabled = true;
				
			}
			if (cubeUp.triggerStay) {
				if(!cubeUp.isCurrentPath)cubeUp.speedMove = cubeUp.speed * Time.deltaTime;
				cubeUp.gameObject.GetComponentInChildren<Renderer>().material = cubeUp.secondMaterial;
				
				if(cubeUp.isCurrentPath){
					// A cube that walked its path back holds steps one before its first step.
					if(cubeUp.steps < 0) cubeUp.steps = 0;
					if(cubeUp.steps < cubeUp.pathDirection.Length){
						switch(cubeUp.pathDirection[cubeUp.steps]){
						case "X": cubeUp.speedMove = cubeUp.speed * Time.deltaTime; cubeUp.IndependentAnimationX(); break;
						case "-X": cubeUp.speedMove = cubeUp.speed * Time.deltaTime; cubeUp.IndependentAnimation_minX(); break;
						case "Y": cubeUp.speedMove = cubeUp.speed * Time.deltaTime; cubeUp.IndependentAnimationY(); break;
						case "-Y": cubeUp.speedMove = cubeUp.speed * Time.deltaTime; cubeUp.IndependentAnimation_minY(); break;
						case "Z": cubeUp.speedMove = cubeUp.speed * Time.deltaTime; cubeUp.IndependentAnimationZ(); break;
						case "-Z": cubeUp.speedMove = cubeUp.speed * Time.deltaTime; cubeUp.IndependentAnimation_minZ(); break;
						
						case "0": cubeUp.Nothing (); break;
						}
						// A path step counts as finished when the animation call leaves speedMove
						// at 0. The next physics step then uses the next entry, so {"Y","X"} rises
						// to its limit before moving along x. Once steps reaches the array length,
						// the cube stops.
						if(cubeUp.speedMove == 0){
							cubeUp.steps ++;
						}
					}
				}else{
					
					switch(cubeUp.direction){
					case "X":cubeUp.IndependentAnimationX(); break;
					case "-X":cubeUp.IndependentAnimation_minX(); break;
					case "Y":cubeUp.IndependentAnimationY(); break;
					case "-Y":cubeUp.IndependentAnimation_minY(); break;
					case "Z":cubeUp.IndependentAnimationZ(); break;
					case "-Z":cubeUp.IndependentAnimation_minZ(); break;
					}
					
				}
			}
		}

	}
	
	
	
	
	
	
	/// <summary>
	/// These flags are only ever set here. Nothing in this class clears triggerStay, so the cubes
	/// keep moving after the collider leaves.
	/// </summary>
	void OnTriggerStay(Collider obj){
		
		if(obj.gameObject.tag != "destroyable"){
			
			for (int i = 0; i < cubes.Length; i++) {
				MovingCubeUp cubeUp = cubes [i].GetComponent<MovingCubeUp> ();
				
				cubeUp.triggerStay = true;
				cubeUp.triggerStay_End = false;
				
			}
		}
		
	}
	
}
