/*
 * Moves its object along one world axis by speedMove_2 per call and stops it at a limit set 0.36 ×
 * numMove_2 units from the position recorded in Start. TriggerMovingCube_2 drives it: each physics
 * step it sets speedMove_2 from speed_2 and the frame time, then calls the method that matches
 * direction_2. Start must have run first, or the limits are measured from zero. When a move passes
 * the limit, the method puts the position back on the limit and sets speedMove_2 to 0. The upward
 * method also leaves a new copy of original_2 at each position the cube reaches.
 */
using UnityEngine;

public class MovingCubeVer2 : MonoBehaviour {

	public string direction_2;
	public string nameCube_2;
	public Material secondMaterial_2;
	public float startPosY_2, startPosX_2, startPosZ_2;
	public float speedMove_2;
	public float numMove_2;
	public float speed_2;
	public bool touch_2, triggerStay_2;
	public GameObject original_2;
	private float i;

	// Use this for initialization
	void Start () {

		// Every direction method measures its limit from these three values, so they hold the
		// position the object had when Start ran, not its current one.
		startPosY_2 = this.gameObject.transform.position.y;
		startPosX_2 = this.gameObject.transform.position.x;
		startPosZ_2  = this.gameObject.transform.position.z;
		i = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	

/// <summary>
/// Example: startPosY_2 = 1 and numMove_2 = 2 give a ceiling of 1.72. At y = 1.7 with speedMove_2 =
/// 0.05 the cube reaches 1.75, is clamped to 1.72, and speedMove_2 becomes 0.
/// </summary>
public void IndependentAnimationY(){

		// i counts calls and stays at 2 from the second call on.
		i = i + 1;
		// The copy is spawned at the cube's pose before the move. It is moved to the cube's final
		// position below, after the clamp, so it always ends exactly on the cube.
		GameObject obj = Instantiate (original_2, gameObject.transform.position, gameObject.transform.rotation) as GameObject;
		if(i > 1){
			i = 2;
		}

			gameObject.transform.position = new Vector3 (gameObject.transform.position.x,
		                                             gameObject.transform.position.y + speedMove_2,
		                                             gameObject.transform.position.z);
		if(gameObject.transform.position.y > (startPosY_2 + 0.36f * numMove_2)){
			speedMove_2 = 0;
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x,
			                                             (startPosY_2 + 0.36f * numMove_2),
			                                             gameObject.transform.position.z);
		}

		obj.transform.position = new Vector3 (gameObject.transform.position.x,
		                                                gameObject.transform.position.y,
		                                                gameObject.transform.position.z);



}

/// <summary>
/// This mirrors the upward move with a floor at startPosY_2 − 0.36 × numMove_2. It spawns no copy.
/// </summary>
public void IndependentAnimation_minY(){

		gameObject.transform.position = new Vector3 (gameObject.transform.position.x,
		                                             gameObject.transform.position.y - speedMove_2,
		                                             gameObject.transform.position.z);
		if(gameObject.transform.position.y < (startPosY_2 - 0.36f * numMove_2)){
			speedMove_2 = 0;
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x,
			                                             (startPosY_2 - 0.36f * numMove_2),
			                                             gameObject.transform.position.z);
		}

}

/// <summary>
/// The same clamp rule on x applies: with startPosX_2 = 0 and numMove_2 = 1, the cube stops at 0.36
/// however large the last step was.
/// </summary>
public void IndependentAnimationX(){
		
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x + speedMove_2,
		                                             gameObject.transform.position.y,
		                                             gameObject.transform.position.z);
		if(gameObject.transform.position.x > (startPosX_2 + 0.36f * numMove_2)){
			speedMove_2 = 0;
			gameObject.transform.position = new Vector3 ((startPosX_2 + 0.36f * numMove_2),
			                                             gameObject.transform.position.y,
			                                             gameObject.transform.position.z);
		}

}

/// <summary>
/// The floor on x is startPosX_2 − 0.36 × numMove_2. Any step that goes below it is cut back to it.
/// </summary>
public void IndependentAnimation_minX(){
		
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x - speedMove_2,
		                                             gameObject.transform.position.y,
		                                             gameObject.transform.position.z);
		if(gameObject.transform.position.x < (startPosX_2 - 0.36f * numMove_2)){
			speedMove_2 = 0;
			gameObject.transform.position = new Vector3 ((startPosX_2 - 0.36f * numMove_2),
			                                             gameObject.transform.position.y,
			                                             gameObject.transform.position.z);
		}

}

/// <summary>
/// The ceiling on z is startPosZ_2 + 0.36 × numMove_2. Reaching it zeroes speedMove_2, the same way
/// the other axes do.
/// </summary>
public void IndependentAnimationZ(){
		
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x,
		                                             gameObject.transform.position.y,
		                                             gameObject.transform.position.z + speedMove_2);
		if(gameObject.transform.position.z > (startPosZ_2 + 0.36f * numMove_2)){
			speedMove_2 = 0;
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x,
			                                             gameObject.transform.position.y,
			                                             (startPosZ_2 + 0.36f * numMove_2));
		}
		

}

/// <summary>
/// The floor on z is startPosZ_2 − 0.36 × numMove_2. As with every method here, a numMove_2 of 0
/// pins the cube to its start coordinate after the first step.
/// </summary>
public void IndependentAnimation_minZ(){
		
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x,
		                                             gameObject.transform.position.y,
		                                             gameObject.transform.position.z - speedMove_2);
		if(gameObject.transform.position.z < (startPosZ_2 - 0.36f * numMove_2)){
			speedMove_2 = 0;
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x,
			                                             gameObject.transform.position.y,
			                                             (startPosZ_2 - 0.36f * numMove_2));
		}
		
}

}
