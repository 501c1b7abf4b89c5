/*
 * Holds colours that other components read. Update rewrites six of them every frame, replacing
 * their inspector values, while red, green, blue and brown keep theirs.
 */
using UnityEngine;

public class MyColors : MonoBehaviour {

	public Color red, green, black, white, blue, brown, ambColor, ambColor_d, ambColor_finish;
	public Color sphereIndicator;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		black = new Color(0, 0, 0);
		ambColor = new Color (0, 0.3372549f, 0.40784314f, 1);
		ambColor_d = new Color (0, 0.16470589f, 0.17254902f);
		white = new Color(1, 1, 1);
		sphereIndicator = new Color (1f, 0.5686275f, 0.011764706f);
		ambColor_finish = new Color (0.8901961f, 0.9803922f, 1f);
	
	}
}
