/*
 * After the first BreakObject found is destroyed, plays the clips in _animClip in order, starting
 * each only when the animation is idle, and stops after the last one.
 */
using UnityEngine;

public class TurnOn_AnimationLamp : MonoBehaviour
{
    public BreakObject _breakObject;
    public AnimationClip[] _animClip;
    int i;
    void Start()
    {
        _breakObject = (BreakObject)FindObjectOfType(typeof(BreakObject));
        i = 0;
    }

    void Update()
    {
        if ((_breakObject.destroyed) && (i < _animClip.Length) && (!animation.isPlaying))
        {   
            animation.Play(_animClip[i].name);
                i++;
        }
    }
}
