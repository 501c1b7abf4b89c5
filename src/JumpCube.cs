/*
 * A push pad: each physics step while the object named Sphere stays in the trigger, it adds a
 * force of 50 along the axis named by direction and clears canMove on the first CharacterSphere
 * found. Leaving the trigger sets canMove back to true.
 */
using UnityEngine;

public class JumpCube : MonoBehaviour
{
    public CharacterSphere _charSphere;
    public string direction;
    void Start()
    {
        _charSphere = (CharacterSphere)FindObjectOfType(typeof(CharacterSphere));
    }

    void Update()
    {

    }

    void OnTriggerStay(Collider obj)
    {
        if (obj.name == "Sphere")
        {
            // A direction other than "Y", "-Y", "Z" or "-Z" matches no case, so the sphere gets no
            // push and canMove is left unchanged.
            switch (direction)
            {
                case "Y":
                    _charSphere.canMove = false;
                    obj.rigidbody.AddForce(0, 50, 0);
                    break;
                case "-Y":
                    _charSphere.canMove = false;
                    obj.rigidbody.AddForce(0, -50, 0);
                    break;
                case "Z":
                    _charSphere.canMove = false;
                    obj.rigidbody.AddForce(0, 0, 50);
                    break;
                case "-Z":
                    _charSphere.canMove = false;
                    obj.rigidbody.AddForce(0, 0, -50);
                    break;
            }
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.name == "Sphere")
        {
            _charSphere.canMove = true;
        }
    }
}
