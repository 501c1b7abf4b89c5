/*
 * As soon as this object starts, begins loading the scene named "1_test" in the background.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    void Start()
    {
        Application.LoadLevelAsync("1_test");
    }

    void Update()
    {

    }
}
