using UnityEngine;
using System.Collections;

/// <summary>
/// Dims this light by speed every waitTime, starting 5 s after the BreakObject is destroyed.
/// </summary>
public class TurnOffLight : MonoBehaviour
{
    public float speed;
    public float waitTime;
    public float wbDestroy;
    public BreakObject _breakObject;
    public int i;
    public bool isWaiting;
    void Start()
    {
        _breakObject = (BreakObject)FindObjectOfType(typeof(BreakObject));
        i = 0;

    }

    void Update()
    {
        if (_breakObject.destroyed)
        {
            // i counts frames after destruction; waitingBeforeDestroy is started only on the first
            // one. Each wait runs as a coroutine, and no dimming comes while one runs.
            i++;
            if (i < 2)
            { StartCoroutine(waitingBeforeDestroy()); }
            if (isWaiting) return;
            // Not scaled by deltaTime and not clamped at zero.
            gameObject.light.intensity -= speed;
            StartCoroutine(waiting());
        }
    }

    public IEnumerator waiting()
    {
        isWaiting = true;
        yield return new WaitForSeconds(waitTime);
        isWaiting = false;
    }


    public IEnumerator waitingBeforeDestroy()
    {
        isWaiting = true;
        yield return new WaitForSeconds(5f);
        isWaiting = false;
    }
}
