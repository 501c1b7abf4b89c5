using UnityEngine;
using System.Collections;

/// <summary>
/// Also lowers intensity, like TurnOffLight, once the BreakObject is destroyed.
/// </summary>
public class TurnOnLight : MonoBehaviour
{

    public float speed;
    public float waitTime;
    public float wbStart;
    public BreakObject _breakObject;

    void Start()
    {
        _breakObject = (BreakObject)FindObjectOfType(typeof(BreakObject));
        

    }

    void Update()
    {
        if (_breakObject.destroyed)
        {
            // Neither coroutine is started with StartCoroutine, so no delay comes before the
            // dimming.
            waitBeforeStart();
            gameObject.light.intensity -= speed;
            waiting();

        }
    }

    IEnumerator waiting()
    {
        yield return new WaitForSeconds(waitTime);
    }

    IEnumerator waitBeforeStart()
    {
        yield return new WaitForSeconds(wbStart);
    }
}
