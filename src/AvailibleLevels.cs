/*
 * Unlocks level flags each frame from the sphere total saved under the PlayerPrefs key
 * "numSpheres". Level 1 is always open, and levels 2 to 8 need at least 1, 4, 8, 12, 14, 17 and 21
 * spheres. For example, 9 spheres opens levels 1 to 4. The flags are only ever set here, never
 * cleared.
 */
using UnityEngine;

public class AvailibleLevels : MonoBehaviour {

	public bool isLevelAvail1;
	public bool isLevelAvail2;
	public bool isLevelAvail3;
	public bool isLevelAvail4;
	public bool isLevelAvail5;
	public bool isLevelAvail6;
	public bool isLevelAvail7;
	public bool isLevelAvail8;
	 public static int totSpherNum;
	void Start () {
	
	}
	
	
	void Update () {
	totSpherNum = PlayerPrefs.GetInt("numSpheres");
	isLevelAvail1 =true;
	if(totSpherNum >= 1){
	isLevelAvail2 =true;
	}
	if(totSpherNum >= 4){
	isLevelAvail3 =true;
	}
	if(totSpherNum >= 8){
	isLevelAvail4 =true;
	}
	if(totSpherNum >= 12){
	isLevelAvail5 =true;
	}
	if(totSpherNum >= 14){
	isLevelAvail6 =true;
	}
	if(totSpherNum >= 17){
	isLevelAvail7 =true;
	}
	if(totSpherNum >= 21){
	isLevelAvail8 =true;
	}
	
	}
}
