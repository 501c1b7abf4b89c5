/*
 * Stores the first TriggerTouch found and clears endAnim at start; Update does nothing, so neither
 * value is used here.
 */
using UnityEngine;

public class TurnOnOnceAnimation : MonoBehaviour
{
    public TriggerTouch _triggerTouch;
    public AnimationClip[] animClip;
    public bool endAnim;
    private float timeOfAnim;

    void Start()
    {
        _triggerTouch = (TriggerTouch)FindObjectOfType(typeof(TriggerTouch));
        endAnim = false;
    }

    void Update()
    {
       
       
    }
}
