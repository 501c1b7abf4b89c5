/*
 * Sets enterTrig once the object named Sphere enters the trigger; nothing here clears it.
 */
using UnityEngine;

public class TriggerAdvices : MonoBehaviour
{
    public bool enterTrig;
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider myCollider)
    {
        if (myCollider.name == "Sphere" )
        {
            enterTrig = true;
        }
    }

}
