/*
 * When any collider enters the trigger, gives the object named Sphere an impulse of SpeedPlus, by
 * default 10 units along -z.
 */
using UnityEngine;

public class SpeedPlane : MonoBehaviour
{
    public Vector3 SpeedPlus = new Vector3(0, 0, -10);

    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider collider)
    {
        GameObject s = GameObject.Find("Sphere");
        s.rigidbody.AddForce(SpeedPlus, ForceMode.Impulse);
    }
}
