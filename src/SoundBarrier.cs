/*
 * Plays a collision sound whose volume and pitch grow with the body's speed. The speed is sampled
 * in the most recent Update, so it reflects motion before the contact.
 */
using UnityEngine;

public class SoundBarrier : MonoBehaviour {

	public AudioSource sound_barrCollide;
	public float magntd;
	public float audioMultiplyer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		magntd = this.gameObject.rigidbody.velocity.magnitude;
	}

	void OnCollisionEnter(){

		sound_barrCollide.Play();

		// A speed of 6 or more gives full volume and pitch 1. For example, a speed of 3 falls in
		// the band above 2 and up to 4, so the volume is 0.6 × audioMultiplyer and the pitch is
		// 0.95.
		if(magntd >= 6){
			sound_barrCollide.volume = 1 * audioMultiplyer;
			sound_barrCollide.pitch = 1f;
			sound_barrCollide.Play();
		}
		if(magntd < 6 && magntd > 4){
			sound_barrCollide.volume = 0.9f * audioMultiplyer;
			sound_barrCollide.pitch = 0.98f;
			sound_barrCollide.Play();
		}
		if(magntd <= 4 && magntd > 2){
			sound_barrCollide.volume = 0.6f * audioMultiplyer;
			sound_barrCollide.pitch = 0.95f;
			sound_barrCollide.Play();
		}
		if(magntd <= 2 && magntd > 0.7f){
			sound_barrCollide.volume = 0.4f * audioMultiplyer;
			sound_barrCollide.pitch = 0.9f;
			sound_barrCollide.Play();
		}
		if(magntd <= 0.7f){
			sound_barrCollide.volume = 0.2f * audioMultiplyer;
			sound_barrCollide.pitch = 0.85f;
			sound_barrCollide.Play();
		}
	}
}
