/*
 * magnetTouch is true while any collider stays in this trigger and false after any one leaves.
 */
using UnityEngine;

public class MagnetTouch : MonoBehaviour
{
    public bool magnetTouch;

    void Start()
    {
        magnetTouch = false;
    }

    void OnTriggerStay()
    {
        magnetTouch = true;
    }

    void OnTriggerExit()
    {
        magnetTouch = false;
    }
}
