/*
 * A floor button that opens barriers. While any collider stays in its trigger, it zeroes its
 * light's range, takes the material of the first BarrierOpen found, plays its first clip and sets
 * pressButton. Once pressButton is set, Update runs each frame over every transform in barriers.
 * For each one whose BarrierOpen touch flag is set, it destroys a collider on it or its children
 * and plays its first clip.
 */
using UnityEngine;

public class BarrierButton : MonoBehaviour
{
    public AnimationClip[] animClip;
    public BarrierOpen _barrierOpen;
    public Light lightButton;
    public Transform[] barriers;
    BarrierOpen barrier;
    public bool pressButton = false;
    public AudioSource sound_button;

    void Start()
    {
        _barrierOpen = (BarrierOpen)FindObjectOfType(typeof(BarrierOpen));
    }

    void Update()
    {
        if (pressButton)
        {
            for (int i = 0; i < barriers.Length; i++)
            {
                // Every transform listed in barriers must carry a BarrierOpen component.
                barrier = barriers[i].GetComponent<BarrierOpen>();
                if (barrier.touch)
                {
                    Destroy(barrier.gameObject.GetComponentInChildren<Collider>());
                    barrier.animation.Play(barrier.animClip[0].name);
                }
                if (i > barriers.Length)
                {
                    pressButton = false;
                }
            }
        }
    }

    void OnTriggerStay(Collider obj)
    {
        // The sound plays only while pressButton is still false, so a body resting on the button
        // does not restart it every physics step.
        if (!pressButton)
        {
            sound_button.Play();
        }
        lightButton.light.range = 0;
        gameObject.renderer.material = _barrierOpen.mat;
        gameObject.animation.Play(animClip[0].name);
        for (int i = 0; i <= barriers.Length; i++)
        {
            pressButton = true;
            Debug.Log("pressButton = " + pressButton);
        }
        // Only an instantiated copy of the press cube is destroyed, since Unity gives clones the
        // "(Clone)" suffix; other bodies just press the button.
        if (obj.name == "CubePressButton(Clone)")
        {
            Destroy(obj.transform);
            Destroy(obj.gameObject);
        }
    }
}
