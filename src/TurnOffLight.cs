using UnityEngine;
using System.Collections;

/// <summary>
/// Dims this light by speed per frame once the BreakObject is destroyed.
/// </summary>
public class TurnOffLight : MonoBehaviour
{
    public float speed;
    public float waitTime;
    public float wbDestroy;
    public BreakObject _breakObject;
    public int i;
    void Start()
    {
        _breakObject = (BreakObject)FindObjectOfType(typeof(BreakObject));
        i = 0;

    }

    void Update()
    {
        if (_breakObject.destroyed)
        {
            // i counts frames after destruction; waitingBeforeDestroy is called only on the first
            // one.
            i++;
            if (i < 2)
            { waitingBeforeDestroy(); }
            // Not scaled by deltaTime and not clamped at zero.
            gameObject.light.intensity -= speed;
            waiting();
        }
    }

    public IEnumerator waiting()
    {
        yield return new WaitForSeconds(waitTime);
    }


    public IEnumerator waitingBeforeDestroy()
    {
        yield return new WaitForSeconds(5f);
    }
}
