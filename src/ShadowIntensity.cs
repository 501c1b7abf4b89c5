/*
 * Picks one texture from currentFtame by the sphere's height, mapping y from yStart to yStart +
 * 0.28 onto frames 0 to 25 and clamping outside that band.
 */
using UnityEngine;

public class ShadowIntensity : MonoBehaviour
{
    public GameObject sphere;
    public float yNow;
    public float yStart;
    public float yMust;
    public int index;
    public float indexFloat;
    public Texture[] currentFtame;
    void Start()
    {

    }
    

    void Update()
    {
        yMust = yStart + 0.28f;
        yNow = sphere.transform.position.y;
        if (yNow > yMust)
        {
            yNow = yMust;
        }
        if (yNow < yStart)
        {
            yNow = yStart;
        }
        // The height within the range as a ratio; y = yStart + 0.14 gives 0.5 and frame 12.
        yNow = (yNow - yStart) / (yMust - yStart);
        indexFloat = Mathf.Lerp(0, 25, yNow);
        index = (int)indexFloat;

        // A sphere at or above yMust gives index 25, so currentFtame needs at least 26 textures.
        renderer.material.mainTexture = currentFtame[index];
    }
}
