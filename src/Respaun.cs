/*
 * A checkpoint: when the object named Sphere enters, it moves the respawn transform of the first
 * dead component found to this position. It then plays animClip[1] on the light and animClip[0] on
 * each cube in respCubes, so animClip needs at least two entries.
 */
using UnityEngine;

public class Respaun : MonoBehaviour
{
    private dead _dead;
    public Transform[] respCubes;
    public Light respaunLight;
    public AnimationClip[] animClip;
    public bool up;
    public bool touchUp;


	void Start()
	{
       _dead = (dead)FindObjectOfType(typeof(dead));
	}

	void Update()
	{

	}
   
    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.name == "Sphere")
        {
            // Only the sphere moves the respawn point, so only it sets UpOfRes from touchUp.
            up = touchUp;
            if(up) _dead.UpOfRes = true;
            if (!up) _dead.UpOfRes = false;

            _dead.respawn.transform.position = gameObject.transform.position;
            respaunLight.light.animation.Play(animClip[1].name);
            for (int i = 0; i < respCubes.Length; i++)
            {
                respCubes[i].animation.Play(animClip[0].name);
            }
        }

    }
}
