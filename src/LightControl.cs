/*
 * While changeColor is false, each physics step forces the ambient light to ambColor_d. Once the
 * sphere stays in the trigger, red goes to 0 and green and blue rise by incLight per step while
 * both are at or below ambColor.
 */
using UnityEngine;

public class LightControl : MonoBehaviour {
	
	MyColors _myColors;
	
	bool changeColor;
	
	public float incLight;
	
	void Start () {
		
		
		_myColors = (MyColors) FindObjectOfType(typeof(MyColors));
		
	}
	
	
	void FixedUpdate () {
		
		if(changeColor == false) {
		
			RenderSettings.ambientLight = _myColors.ambColor_d;
			
		}else {
			if(RenderSettings.ambientLight.g <= _myColors.ambColor.g) {
				if(RenderSettings.ambientLight.b <= _myColors.ambColor.b) {
					
					RenderSettings.ambientLight = new Color(0, 
						                                        RenderSettings.ambientLight.g + incLight, 
						                                        RenderSettings.ambientLight.b + incLight);
					
					
					
					
					
				}
			}
			
		}
	
	}
	
	void OnTriggerStay(Collider obj) {
		
		if(obj.name == "Sphere") {
			
			changeColor = true;
			
		}
		
	}
}
