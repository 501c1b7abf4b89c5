/*
 * Has empty Start and Update callbacks, so attaching it adds no behaviour.
 */
using UnityEngine;

public class LoadingNextLevel : MonoBehaviour
{
    void Start()
    {
       

    }

    void Update()
    {
        
    }

   
}
