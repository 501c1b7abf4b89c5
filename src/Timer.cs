/*
 * Counts timer down by the frame time while timerStart is set and timer is not negative, logging
 * each value. It can end just below zero: 0.01 minus a 0.02 frame gives -0.01, and then it stops.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
    public float timer;
    public bool timerStart;

    void Start()
    {

    }

    void Update()
    {
        TimerCounter();
    }

    public void TimerCounter()
    {
        if ((timerStart) && (timer >= 0))
        {
            Debug.Log(timer);
            timer -= Time.deltaTime;
        }
    }
}
