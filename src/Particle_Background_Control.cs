/*
 * Sets the assigned particle system's start delay to -50 at start; Update does nothing.
 */
using UnityEngine;

public class Particle_Background_Control : MonoBehaviour
{
    public ParticleSystem _particle;
    void Start()
    {
        _particle.startDelay = -50;
    }

    void Update()
    {

    }

}
