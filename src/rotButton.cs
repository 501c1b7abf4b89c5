/*
 * While any collider stays in the trigger, plays this button's first clip and turns on the hinge
 * motor of every rotCube; nothing here turns the motors off.
 */
using UnityEngine;

public class rotButton : MonoBehaviour
{
    public AnimationClip[] animClip;

    public Transform[] rotCube;

	void Start()
	{

	}

	void Update()
	{

	}

    void OnTriggerStay()
    {
        gameObject.animation.Play(animClip[0].name);
        for (int i = 0; i < rotCube.Length; i++)
        {
            rotCube[i].hingeJoint.useMotor = true;
        }
    }
}
