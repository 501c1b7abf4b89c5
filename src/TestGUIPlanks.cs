using UnityEngine;

public class TestGUIPlanks : MonoBehaviour {

	public GameObject plank;
	public Texture chanchedTexture;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Clicking this object's collider gives the plank the other texture. Nothing here restores it.
	/// </summary>
	void OnMouseDown()
	{
		plank.renderer.material.mainTexture=chanchedTexture;
	}
}
