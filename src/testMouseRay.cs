using UnityEngine;

public class testMouseRay : MonoBehaviour {

	public Vector3 inputMouseVector;
	public RaycastHit boxhit;
	public bool mouseCover;

	// Use this for initialization
	void Start () {
		inputMouseVector=new Vector3(0,0,1);
	}
	
	// Update is called once per frame
	void Update () {

		// Casts from the main camera through the mouse position for up to 5 units.
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out boxhit, 5.0f))
		{
			mouseCover=true;
		}
		else
		{
			mouseCover=false;
		}

	}
}
