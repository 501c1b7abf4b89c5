/*
 * Plays the first clip and lowers this object by cord_Y*0.01 each physics step for each story
 * plane whose StoryTrigger reports isPlayAnim. With cord_Y 5, one active plane moves it 0.05 units
 * per step and two active planes move it 0.1.
 */
using UnityEngine;

public class AnimateStory : MonoBehaviour {
	public AnimationClip[] animClip;
	public float cord_Y;
	public Transform[] planes;
	void Start () {
	
	}
	
	void FixedUpdate () {
	StoryTrigger _storyTrigger; 
		for(int i=0; i<planes.Length; i++){
		_storyTrigger = planes[i].GetComponent<StoryTrigger>();
		
			if(_storyTrigger.isPlayAnim){
 	  		   
   	  		    animation.Play(animClip[0].name); 
    	    transform.position = new Vector3(transform.position.x, transform.position.y - cord_Y*0.01f, transform.position.z);
			 }
			}
	}
}
