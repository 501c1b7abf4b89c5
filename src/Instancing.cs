using UnityEngine;

public class Instancing : MonoBehaviour {
	
	public Transform currObject;	// Текущое место
	
	private float whereInst;	// Где Инстанция
	
	public int sec;	// Секунды
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate()
	{
		// Spawns only in a physics step where Time.time is an exact multiple of sec; sec must not
		// be 0.
		whereInst = Time.time % sec;
		if(whereInst == 0)
			Instantiate(currObject, gameObject.transform.position, Quaternion.identity);
	}
}
