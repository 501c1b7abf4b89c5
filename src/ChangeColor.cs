/*
 * Swaps the x positions of the scene objects named "color1" and "color2" each time C is released,
 * and swaps them back on the next release. hold records which arrangement is showing. Start stores
 * only their starting x values, so y and z stay wherever the objects currently are.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
	 public GameObject color1;
	 public GameObject color2;
	 public bool hold;
	public Vector3 pos1;
	public Vector3 pos2;
	void Start () {
		hold = false;
		
	color1 = GameObject.Find("color1");
	color2 = GameObject.Find("color2");
	pos1.x = color1.transform.position.x;
	pos2.x = color2.transform.position.x;
	}
	

	void Update () {
		if(Input.GetKeyUp(KeyCode.C)){
			if(hold == false){
	color1.transform.position = new Vector3(pos2.x, color1.transform.position.y, color1.transform.position.z);
	color2.transform.position = new Vector3(pos1.x, color2.transform.position.y, color2.transform.position.z);
			hold = true;
			}else{
				hold = false;
				color1.transform.position = new Vector3(pos1.x, color1.transform.position.y, color1.transform.position.z);
				color2.transform.position = new Vector3(pos2.x, color2.transform.position.y, color2.transform.position.z);
			}
			}
	}
}
