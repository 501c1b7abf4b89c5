/*
 * An empty component whose start and per-frame methods do nothing.
 */
using UnityEngine;

public class holding_animation : MonoBehaviour {
	
	
	void Start () {
	
	}
	
	
	void Update () {
	
	}
}
