/*
 * Dims this object's light in steps once the first BreakObject found is destroyed. isWaiting,
 * shared by both coroutines, gates every step, and isStarted ensures the opening delay starts only
 * once.
 */
using UnityEngine;
using System.Collections;

public class TurnOnLight : MonoBehaviour
{

    public float speed;
    public float waitTime;
    public float wbStart;
    public BreakObject _breakObject;
    public bool isStarted;
    public bool isWaiting;

    void Start()
    {
        _breakObject = (BreakObject)FindObjectOfType(typeof(BreakObject));
        

    }

    void Update()
    {
        if (_breakObject.destroyed)
        {
            // Both waits run as coroutines: the light dims once wbStart has passed, then once
            // every waitTime.
            if (!isStarted) { isStarted = true; StartCoroutine(waitBeforeStart()); }
            if (isWaiting) return;
            gameObject.light.intensity -= speed;
            // The coroutine sets isWaiting before StartCoroutine returns, so the following frames
            // return early until waitTime has passed.
            StartCoroutine(waiting());

        }
    }

    IEnumerator waiting()
    {
        isWaiting = true;
        yield return new WaitForSeconds(waitTime);
        isWaiting = false;
    }

    IEnumerator waitBeforeStart()
    {
        isWaiting = true;
        yield return new WaitForSeconds(wbStart);
        isWaiting = false;
    }
}
