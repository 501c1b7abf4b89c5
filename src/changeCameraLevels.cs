/*
 * Picks the camera's height R and x offset personalL from where the sphere sits relative to marker
 * transforms. Each frame it compares the sphere's y and z with every plus and minus marker and
 * with the start marker. It then writes the paired values from plusRs and plusLs, minusRs and
 * minusLs, or startR and startL. pressTab blocks all these writes, and CameraParentToSphere reads
 * pressTab too.
 */
using UnityEngine;

public class changeCameraLevels : MonoBehaviour {
	
	public CameraParentToSphere _camParToSphere;
	
	
	public float start_Y;
	public float start_Z;
      
    public float Now_Y;
    public float Now_Z;
      
    public float plusOneLevel_Y;
    public float plusOneLevel_Z;
      
    public float minusLevel_Y;
    public float minusLevel_Z;
      
    public float specLev_Y_LD;
    public float specLev_Z_LD;
      
    public float specLev_Y_rU;
    public float specLev_Z_rU;
	
	public Transform transfStartH;
	public Transform[] transfPlus;
	public Transform[] transfMinus;
	public Transform[] transSpecLev_leftDown;
	public Transform[] transSpec_rightUp;
	
	public float[] plusRs;
	public float[] minusRs;
	
	public float[] plusLs;
	public float[] minusLs;
	
	public float[] specRs;
	public float[] specLs;
	
	public float startR;
	public float startL;
	
	public bool pressTab;

	
	void Start () {
		
		_camParToSphere = (CameraParentToSphere) FindObjectOfType(typeof(CameraParentToSphere));
		
		startR = 3.8F;
		startL = 0;
		
		start_Y = transfStartH.transform.position.y;
		start_Z = transfStartH.transform.position.z;
		
		
	}
	
	void Update () {
		
		// Every array is indexed with i up to transfPlus.Length, so all must be at least that
		// long. Later matches overwrite earlier ones; for example, a sphere past plus markers 0
		// and 1 ends with plusRs[1].
		for (var i = 0; i < transfPlus.Length; i++) {
			
			plusOneLevel_Y = transfPlus[i].transform.position.y;
			plusOneLevel_Z = transfPlus[i].transform.position.z;
		
			minusLevel_Y = transfMinus[i].transform.position.y;
			minusLevel_Z = transfMinus[i].transform.position.z;
		
			Now_Y = _camParToSphere.Sphere.transform.position.y;
			Now_Z = _camParToSphere.Sphere.transform.position.z;
		
			if(Now_Y > plusOneLevel_Y && Now_Z > plusOneLevel_Z && pressTab == false) { 
				_camParToSphere.R = plusRs[i];
			    _camParToSphere.personalL = plusLs[i];
			}


			// Start values apply only between the start marker and plus marker 0, on both axes.
			if(Now_Y > start_Y && Now_Z > start_Z) {
				if(Now_Y < transfPlus[0].transform.position.y) {
					if(Now_Z < transfPlus[0].transform.position.z && pressTab == false) {
						_camParToSphere.R = startR;
					    _camParToSphere.personalL = startL;
					}
				}
			}
		
		
		
			if(Now_Y < minusLevel_Y && Now_Z > minusLevel_Z && pressTab == false) { 
				_camParToSphere.R = minusRs[i];
			    _camParToSphere.personalL = minusLs[i];
			}
					
		}
		
		
		
	}
	
	

}
