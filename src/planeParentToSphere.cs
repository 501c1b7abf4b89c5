using UnityEngine;

public class planeParentToSphere : MonoBehaviour {
	
	public GameObject Sphere;
	public GameObject plane_my;
	public float y;
	public float x;
	// Use this for initialization
	void Start () {
		x = plane_my.transform.position.x;
		y = plane_my.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		// The plane keeps its own X and Y from Start and follows only the sphere's Z.
		plane_my.transform.position = new Vector3(x, y, Sphere.transform.position.z);
		
	}
}
