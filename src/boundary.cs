using UnityEngine;

public class boundary : MonoBehaviour {
	
	
	/// <summary>
	/// Public fields set in the Inspector; this script only holds the min and max corners and reads
	/// neither itself.
	/// </summary>
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
	// Update is called once per frame


	void Update () {
	    }

	void Start () {

	}
}
