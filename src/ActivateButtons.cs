/*
 * Makes a trigger volume that turns one CharacterSphere ability flag on or off when the object
 * named "Sphere" touches it. whatButton picks the flag: "attack" drives attakB, and "jump" and
 * "up" both drive upB. on_off gives the value written. With isArea false, the flag is written once
 * on entry and then left alone. With isArea true, it is rewritten on every physics step while the
 * sphere is inside and set to the opposite value on exit.
 */
using UnityEngine;

public class ActivateButtons : MonoBehaviour {

	 CharacterSphere _charSphere;
	 public string whatButton;
	 public bool on_off;
	 public bool isArea;
	void Start () {
	// Takes the first CharacterSphere found in the scene; all three trigger handlers dereference
	// it, so one must exist.
	_charSphere = (CharacterSphere) FindObjectOfType(typeof(CharacterSphere));
	}
	void OnTriggerEnter(Collider obj) {
	 if(isArea == false){
	  if(obj.name == "Sphere"){
	   switch(whatButton){
  case "attack":
   if(on_off){	   _charSphere.attakB = true;    }else{	   _charSphere.attakB = false;   }
   break;
   
   case "jump":
   if(on_off){	   _charSphere.upB = true;    }else{	   _charSphere.upB = false;   }
   break;
   
   case "up":
   if(on_off){	   _charSphere.upB = true;    }else{	   _charSphere.upB = false;   }
   break;
	   
	   }
	  }
	  }
	 }
	 
	void OnTriggerStay(Collider obj) {
	 if((obj.name == "Sphere") && (isArea == true)){
	  switch(whatButton){
  case "attack":
   if(on_off){	   _charSphere.attakB = true;    }else{	   _charSphere.attakB = false;   }
   break;
   
   case "jump":
   if(on_off){	   _charSphere.upB = true;    }else{	   _charSphere.upB = false;   }
   break;
   
   case "up":
   if(on_off){	   _charSphere.upB = true;    }else{	   _charSphere.upB = false;   }
   break;
	   
	   }
	  }
	 }
	 
	 void OnTriggerExit(Collider obj) {
	  if((obj.name == "Sphere") && (isArea == true)){
	  switch(whatButton){
  case "attack":
   if(on_off){	   _charSphere.attakB = false;    }else{	   _charSphere.attakB = true;   }
   break;
   
   case "jump":
   if(on_off){	   _charSphere.upB = false;    }else{	   _charSphere.upB = true;   }
   break;
   
   case "up":
   if(on_off){	   _charSphere.upB = false;    }else{	   _charSphere.upB = true;   }
   break;
	   
	   }
	  }
	 }
}
