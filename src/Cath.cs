/*
 * Empty MonoBehaviour; its Start and Update do nothing when attached.
 */
using UnityEngine;

public class Cath : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
