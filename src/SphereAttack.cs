/*
 * Grows and shrinks this object's scale as an attack. While W, the up arrow or the Controls touch
 * attack is held, and CharacterSphere allows attacks, it grows by speedOut per second up to the
 * max scale. Otherwise, or with no attacks left, it shrinks by speedIn per second back to its
 * start scale. doing reports a scale above the start, and each breakable danger cube touched
 * spends one attack.
 */
using UnityEngine;

public class SphereAttack : MonoBehaviour
{
    public float speedOut;
    public float speedIn;
    public float startScaleX;
    public float startScaleY;
    public float startScaleZ;
    public float maxScaleX;
    public float maxScaleY;
    public float maxScaleZ;
    float speedOutScale;
    float speedInScale;
    public bool tap;
    public bool doing;
    public int numAttacks;
    public AnimationClip _animClip;
    public CharacterSphere _charSphere;
    public Controls _controls;
    public cubeDanger _cubeD;

    void Start()
    {
        _charSphere = (CharacterSphere)FindObjectOfType(typeof(CharacterSphere));
        _controls = (Controls)FindObjectOfType(typeof(Controls));
        startScaleX = gameObject.transform.localScale.x;
        startScaleY = gameObject.transform.localScale.y;
        startScaleZ = gameObject.transform.localScale.z;
    }

    void Update()
    {
        _cubeD = (cubeDanger)FindObjectOfType(typeof(cubeDanger));
        Init();
        if (((Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow)) || _controls.isTouchAtk) && _charSphere.attakB)
        {
            tap = true;
            if (numAttacks > 0)
            {
                // Each axis grows by the same amount; with speedOut 3 at 50 frames per second,
                // that is 0.06 per frame.
                gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x + speedOutScale, gameObject.transform.localScale.y + speedOutScale, gameObject.transform.localScale.z + speedOutScale);
            }
            else
            {
                tap = false;
            }
            // Only x is tested against maxScaleX; on reaching it, all three axes are set to their
            // max values at once.
            if (maxScaleX <= (gameObject.transform.localScale.x))
            {
                speedOutScale = 0;
                gameObject.transform.localScale = new Vector3(maxScaleX, maxScaleY, maxScaleZ);
            }
            else
            {
                speedOutScale = speedOut * Time.deltaTime;
            }
        }
        else tap = false;


        if ((tap == false) || (numAttacks <= 0))
        {
            gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x - speedInScale, gameObject.transform.localScale.y - speedInScale, gameObject.transform.localScale.z - speedInScale);
            // As with growth, only x is tested, and all three axes snap back to their start values
            // together.
            if ((startScaleX) >= (gameObject.transform.localScale.x))
            {
                speedInScale = 0;
                gameObject.transform.localScale = new Vector3(startScaleX, startScaleY, startScaleZ);
            }
            else
            {
                speedInScale = speedIn * Time.deltaTime;
            }
        }

        if ((startScaleX) < (gameObject.transform.localScale.x))
        {
            doing = true;
        }
        else
            doing = false;
    }

    /// <summary>
    /// Resets both step sizes every frame, undoing the zero Update sets after reaching a limit.
    /// </summary>
    void Init()
    {
        speedOutScale = speedOut * Time.deltaTime;
        speedInScale = speedIn * Time.deltaTime;
    }

    void OnTriggerEnter(Collider obj)
    {
        cubeDanger isDestroy = obj.GetComponent<cubeDanger>();
        // Only these three names count, and each such object must carry a cubeDanger; one with
        // isNotDestroyed set is skipped.
        if ((obj.name == "cubeDanger_main") || (obj.name == "cubeDanger_main_consist") || (obj.name == "cubeDanger_move_hightRange"))
        {
            if (!isDestroy.isNotDestroyed)
                if (numAttacks > 0)
                {
                    obj.animation.Play(_animClip.name);
                    // Removing the hit collider ends further trigger calls from that cube, so each
                    // cube costs at most one attack.
                    Destroy(obj.collider);
                    numAttacks--;
                }
                else numAttacks = 0;
        }

    }
}
