/*
 * Casts vertical rays to tell whether something lies above or below within 100 units. The rays
 * start from this object's position and from points borderSphere away along z on each side, using
 * the first CharacterSphere found. isUp and isDown hold the result each frame, and _rayUpPoint and
 * _rayDownPoint keep the y of the hit.
 */
using UnityEngine;

public class IsSomethingUp : MonoBehaviour
{
    public Vector3 rayVectorUp;
    public Vector3 rayVectorDown;
    RaycastHit boxhitUp;
    RaycastHit boxhitDown;
    public float upRange;
    public float downRange;

    public bool isUp;
    public bool isDown;
    public bool leftRayNotCollide;
    public float _rayUpPoint;
    public float _rayDownPoint;
    CharacterSphere _charSpher;
    void Start()
    {
        rayVectorUp = new Vector3(0,0.001f, 0);
        rayVectorDown = new Vector3(0, -0.001f, 0);
        upRange = 100;
        downRange = 100;
        isUp = false;
       _charSpher = (CharacterSphere)FindObjectOfType(typeof(CharacterSphere));
    }

    void Update()
    {
        // leftRayNotCollide is set to true here when the -z side ray finds nothing below; nothing
        // in this class clears it.
        if (!Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z - _charSpher.borderSphere), rayVectorDown, out boxhitDown, downRange))
        {
            leftRayNotCollide = true;
        }

        // The || stops at the first ray that hits, so boxhitUp and _rayUpPoint come from that ray:
        // the centre ray first, then the -z side, then the +z side.
        if (Physics.Raycast(transform.position, rayVectorUp, out boxhitUp, upRange) || 
            Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z - _charSpher.borderSphere), rayVectorUp, out boxhitUp, upRange) ||
            Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z + _charSpher.borderSphere), rayVectorUp, out boxhitUp, upRange)
            )
        {
            isUp = true;
            _rayUpPoint = boxhitUp.point.y;
        }
        else 
            isUp = false;

        // The same order applies downward: _rayDownPoint comes from the first of the three rays
        // that hits.
        if (Physics.Raycast(transform.position, rayVectorDown, out boxhitDown, downRange) ||
            Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z - _charSpher.borderSphere), rayVectorDown, out boxhitDown, downRange) ||
            Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z + _charSpher.borderSphere), rayVectorDown, out boxhitDown, downRange)
            )
        {
            isDown = true;
            _rayDownPoint = boxhitDown.point.y;
        }
        else
            isDown = false;
    }
}
