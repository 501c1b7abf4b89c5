using UnityEngine;

public class rubbish_out : MonoBehaviour {
	public GameObject rubbish;
	public float time_rubbish_throw;
	public Vector3 Vec_throw;
	public float fire_rate = 2;
	public float nextFire = 0;
	private restartLevel res_question;
	private bool isDelayAdded;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		// Looked up every frame; if no restartLevel exists, the first throw waits for
		// time_rubbish_throw added, once, to the current time.
		res_question = (restartLevel) FindObjectOfType(typeof(restartLevel));
		if(!res_question)
		{
			if(!isDelayAdded) { isDelayAdded = true; time_rubbish_throw = time_rubbish_throw + Time.time; }
		if(Time.time > time_rubbish_throw && Time.time > nextFire)
		{
			// Each throw turns off world gravity, then spawns rubbish and pushes it once with
			// Vec_throw as an impulse; the next throw waits at least fire_rate seconds.
			nextFire = Time.time + fire_rate + time_rubbish_throw;
			Physics.gravity = new Vector3 (0, 0, 0);
			GameObject bulletClone = Instantiate(rubbish, transform.position, transform.rotation) as GameObject;
			bulletClone.rigidbody.AddForce(Vec_throw, ForceMode.Impulse);
		}
		}
		else if(Time.time > time_rubbish_throw && Time.time > nextFire)
		{
			nextFire = Time.time + fire_rate ;
			Physics.gravity = new Vector3 (0, 0, 0);
			GameObject bulletClone = Instantiate(rubbish, transform.position, transform.rotation) as GameObject;
			bulletClone.rigidbody.AddForce(Vec_throw, ForceMode.Impulse);
		}
	}
}
