/*
 * Moves a platform back and forth along the axis named by direction, between the start position
 * stored in Start and a far border 0.36 * numMove further along. Update starts a MovingY, MovingZ
 * or MovingX coroutine whenever isCorRun is false. Each run sets moveUp and moveDown from the
 * current position, then steps by speed * Time.deltaTime, and may wait timeDelay at a border as
 * sideDelay chooses. isCorRun stays true during such a wait, so only one run is active at a time.
 */
using UnityEngine;
using System.Collections;

public class LiftVertHor : MonoBehaviour
{
    public bool isTriggered = false;
    public float speed;
    public float timeDelay;
    public float startPosY;
    public float startPosZ;
    public float startPosX;
	float speedOfMoving;
    public int numMove;
    /// <summary>
    /// Picks the border isStopMoving holds at: 0 means strictly below the start position, 1 means
    /// at or past the far border.
    /// </summary>
    public int whatBorder_0_1 = 0;
    public bool moveUp;
    public bool moveDown;
    /// <summary>
    /// True while a Moving coroutine is active; Update starts a new run only when this is false.
    /// </summary>
    public bool isCorRun = false;
    public bool downDelay;
    public bool upDelay;
    public bool isStopMoving;
    public bool isUnPressStopButton = false;

    public string direction;
    /// <summary>
    /// "left" or "down" pause at the start side, "right" or "up" at the far side, "both" at both
    /// and "nowhere" at neither; any other value keeps the previous flags, which start false.
    /// </summary>
    public string sideDelay;
    void Start()
    {
        // All three borders are measured from the position the object has when Start runs.
        startPosY = gameObject.transform.position.y;
        startPosZ = gameObject.transform.position.z;
        startPosX = gameObject.transform.position.x;
        moveUp = true;
        isCorRun = false;
    }

    void Update()
    {
        // Kept in a field, so a run resuming after a wait steps by the current frame's value
        // rather than the one from when it began.
        speedOfMoving = speed * Time.deltaTime;
        // A direction other than "Y", "Z" or "X" starts no run, so the platform stays put.
        switch (direction)
        {
            case "Y":
                if (!isCorRun)
                    StartCoroutine(MovingY());
                break;
            case "Z":
                if (!isCorRun)
                    StartCoroutine(MovingZ());
                break;
            case "X":
                if (!isCorRun)
                    StartCoroutine(MovingX());
                break;
        }
    }

    /// <summary>
    /// One step of vertical motion: it settles the direction, may wait at a border, then moves once
    /// up and/or once down.
    /// </summary>
    IEnumerator MovingY()
    {
        isCorRun = true;
        if (isTriggered)
        {
            
                
        }

        // These two tests form a latch that keeps the direction until a border is crossed. Take
        // startPosY 0 and numMove 5, so the far border is 1.8. Rising at y 1.0, moveDown is false,
        // so moveUp stays true. At 1.8 both become true, so that run steps up and back. The next
        // run sees moveDown and clears moveUp, and the platform descends until y is at or below 0.
        if (gameObject.transform.position.y <= startPosY || !moveDown)
        {
            
            moveUp = true;
        }
        else
        {
            moveUp = false;
        }


        if (gameObject.transform.position.y >= startPosY + 0.36f*numMove || !moveUp)
        {
            
            moveDown = true;
        }
        else
        {
            moveDown = false;
        }


        // When isStopMoving is set and the platform is past the border whatBorder_0_1 picks, this
        // run moves nothing and only clears isCorRun.
        if (isStopMoving && ((whatBorder_0_1 == 0 && gameObject.transform.position.y < startPosY) || (whatBorder_0_1 == 1 && gameObject.transform.position.y >= startPosY + 0.36f*numMove)))
        {

        }
        else
        {
            switch (sideDelay)
            {
                case "left":
                    downDelay = true;
                    upDelay = false;
                    break;
                case "down":
                    downDelay = true;
                    upDelay = false;
                    break;
                case "right":
                    downDelay = false;
                    upDelay = true;
                    break;
                case "up":
                    downDelay = false;
                    upDelay = true;
                    break;
                case "both":
                    downDelay = true;
                    upDelay = true;
                    break;
                case "nowhere":
                    downDelay = false;
                    upDelay = false;
                    break;
            }
            
            if (moveUp)
            {
                // The pause at the start side comes only when the platform is strictly below
                // startPosY and downDelay is set, and the step up follows it.
                if ((gameObject.transform.position.y < startPosY) && downDelay)
                {

                    yield return new WaitForSeconds(timeDelay);
                }
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + speedOfMoving, gameObject.transform.position.z);
            }
            

            if (moveDown)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - speedOfMoving, gameObject.transform.position.z);
                // Here the step comes first; the pause follows only when the new position is still
                // beyond the far border and upDelay is set.
                if ((gameObject.transform.position.y > startPosY + 0.36f * numMove) && upDelay)
                {
                    
                    yield return new WaitForSeconds(timeDelay);
                }
            }

            
        }
        // Clearing the flag lets the next Update start a fresh run.
        isCorRun = false;
    }

    /// <summary>
    /// Same steps as MovingY, applied to z against startPosZ.
    /// </summary>
    IEnumerator MovingZ()
    {
        isCorRun = true;
        if (isTriggered)
        {


        }

        if (gameObject.transform.position.z <= startPosZ || !moveDown)
        {

            moveUp = true;
        }
        else
        {
            moveUp = false;
        }


        if (gameObject.transform.position.z >= startPosZ + 0.36f * numMove || !moveUp)
        {

            moveDown = true;
        }
        else
        {
            moveDown = false;
        }


        if (isStopMoving && ((whatBorder_0_1 == 0 && gameObject.transform.position.z < startPosZ) || (whatBorder_0_1 == 1 && gameObject.transform.position.z >= startPosZ + 0.36f * numMove)))
        {

        }
        else
        {
            switch (sideDelay)
            {
                case "left":
                    downDelay = true;
                    upDelay = false;
                    break;
                case "down":
                    downDelay = true;
                    upDelay = false;
                    break;
                case "right":
                    downDelay = false;
                    upDelay = true;
                    break;
                case "up":
                    downDelay = false;
                    upDelay = true;
                    break;
                case "both":
                    downDelay = true;
                    upDelay = true;
                    break;
                case "nowhere":
                    downDelay = false;
                    upDelay = false;
                    break;
            }

            if (moveUp)
            {
                if ((gameObject.transform.position.z < startPosZ) && downDelay)
                {

                    yield return new WaitForSeconds(timeDelay);
                }
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + speedOfMoving);
            }


            if (moveDown)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - speedOfMoving);
                if ((gameObject.transform.position.z > startPosZ + 0.36f * numMove) && upDelay)
                {
                    
                    yield return new WaitForSeconds(timeDelay);
                }
            }


        }

        isCorRun = false;
    }

    /// <summary>
    /// Same steps as MovingY, applied to x against startPosX.
    /// </summary>
    IEnumerator MovingX()
    {
        isCorRun = true;
        if (isTriggered)
        {


        }

        if (gameObject.transform.position.x <= startPosX || !moveDown)
        {

            moveUp = true;
        }
        else
        {
            moveUp = false;
        }


        if (gameObject.transform.position.x >= startPosX + 0.36f * numMove || !moveUp)
        {

            moveDown = true;
        }
        else
        {
            moveDown = false;
        }


        if (isStopMoving && ((whatBorder_0_1 == 0 && gameObject.transform.position.x < startPosX) || (whatBorder_0_1 == 1 && gameObject.transform.position.x >= startPosX + 0.36f * numMove)))
        {

        }
        else
        {
            switch (sideDelay)
            {
                case "left":
                    downDelay = true;
                    upDelay = false;
                    break;
                case "down":
                    downDelay = true;
                    upDelay = false;
                    break;
                case "right":
                    downDelay = false;
                    upDelay = true;
                    break;
                case "up":
                    downDelay = false;
                    upDelay = true;
                    break;
                case "both":
                    downDelay = true;
                    upDelay = true;
                    break;
                case "nowhere":
                    downDelay = false;
                    upDelay = false;
                    break;
            }

            if (moveUp)
            {
                if ((gameObject.transform.position.x < startPosX) && downDelay)
                {

                    yield return new WaitForSeconds(timeDelay);
                }
                gameObject.transform.position = new Vector3(gameObject.transform.position.x + speedOfMoving, gameObject.transform.position.y, gameObject.transform.position.z);
            }


            if (moveDown)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x - speedOfMoving, gameObject.transform.position.y, gameObject.transform.position.z);
                if ((gameObject.transform.position.x > startPosX + 0.36f * numMove) && upDelay)
                {
                    
                    yield return new WaitForSeconds(timeDelay);
                }
            }


        }

        isCorRun = false;
    }
}
