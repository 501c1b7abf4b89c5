using UnityEngine;

/// <summary>
/// Swaps this object's material texture every frame so the backdrop follows the pause state.
/// </summary>
public class MenuBackground : MonoBehaviour {
	
	public Texture backTex;
	public Texture null_backTex;
	private Pause_menu _pauseMenu;


	// Use this for initialization
	void Start () {
		_pauseMenu=FindObjectOfType(typeof(Pause_menu)) as Pause_menu;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(_pauseMenu.isPause)
		{
			this.gameObject.renderer.material.mainTexture=backTex;
		}
		if(!_pauseMenu.isPause)
		{
			this.renderer.material.mainTexture=null_backTex;
		}
	}

}
