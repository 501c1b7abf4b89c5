/*
 * Turns this object's ConstantForce on while the first PressButton found is pressed and off
 * otherwise. Update looks that button up again each frame, while Start needs press_button already
 * assigned.
 */
using UnityEngine;

public class MagnetHardCube : MonoBehaviour
{
    public PressButton press_button;
    void Start()
    {
        constantForce.enabled = false;
        press_button.press = false;
    }

    void Update()
    {
        press_button = (PressButton)FindObjectOfType(typeof(PressButton));
        if (press_button.press)
        {
            gameObject.constantForce.enabled = true;
        }
        else
        {
            gameObject.constantForce.enabled = false;
        }
    }
}
