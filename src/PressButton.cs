/*
 * A switch that is toggled with E while something is in its trigger. press drives the colours: one
 * colour on both lamps and the button when pressed, red when not. enter makes lamp1 brighten by
 * speed each frame while something is inside and dim when not. Once the first BreakObject found is
 * destroyed, the component disables itself.
 */
using UnityEngine;
using System.Collections;

public class PressButton : MonoBehaviour
{
    public bool press;
    public bool enter;
    public bool stay;
    public GameObject lamp1;
    public GameObject lamp2;
    public GameObject button;
    public float speed;
    public float waitTime;
    public float _wait;
    public int i;
    public BreakObject _breakObject;
    void Start()
    {
        lamp1.light.intensity = 0;
        press = false;
        enter = false;
        i = 1;
        _breakObject = (BreakObject)FindObjectOfType(typeof(BreakObject));
        stay = false;
    }

    void Update()
    {
        // GetKeyUp is true only on the frame E is released, so each release flips press once, and
        // only while stay is set.
        if (Input.GetKeyUp(KeyCode.E) && stay)
        {
            press = !press;
        }
        
        // Disabling stops later Update calls, but the rest of this frame still runs; unless press
        // is set, it takes the last branch and turns both lamps off.
        if (_breakObject.destroyed)
        {
            enabled = false;
        }
        if (!enter && !press)
        {
            lamp1.light.intensity -= speed;
            Waiting();
            if(lamp1.light.intensity == 0)
                lamp1.light.intensity = 0;
            
            
        }
        if (!enter && press)
        {
            lamp1.light.intensity -= speed;
            Waiting();
            if (lamp1.light.intensity == 0)
                lamp1.light.intensity = 0;
        }

        if (enter)
        {
            lamp1.light.intensity += speed;
            Waiting();
            if (lamp1.light.intensity == 8)
                lamp1.light.intensity = 8;
        }

        if (press)
        {
            lamp1.light.color = new Color(0.604f, 0.677f, 0.688f, 1);
            lamp2.light.color = new Color(0.604f, 0.677f, 0.688f, 1);
            button.renderer.material.color = new Color(0.604f, 0.677f, 1);
        }
        else if (enabled)
        {
            lamp1.light.color = new Color(1, 0, 0, 1);
            lamp2.light.color = new Color(1, 0, 0, 1);
            button.renderer.material.color = new Color(1, 0, 0);
        }
        else
        {
            lamp1.light.intensity = 0;
            lamp2.light.intensity = 0;
            button.renderer.material.color = new Color(0, 0, 0, 0);
        }
    }

  void OnTriggerStay(Collider collider)
  {
      stay = true;
  }
    
    
    void OnTriggerEnter(Collider collider)
    {
        enter = true;
    }

    void OnTriggerExit(Collider collider)
    {
        enter = false;
        stay = false;

    }

    public IEnumerator Waiting()
    {
        yield return new WaitForSeconds(waitTime);
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(_wait);
    }
}
