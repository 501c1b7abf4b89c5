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
		// Spawns in the physics step that reaches or passes a multiple of sec; sec must not be 0.
		whereInst = Time.time % sec;
		if(whereInst < Time.deltaTime)
			Instantiate(currObject, gameObject.transform.position, Quaternion.identity);
	}
}
