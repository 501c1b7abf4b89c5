/*
 * A barrier that unlocks once every button listed in buttonOnes reports pressButton. Start makes
 * its rigidbody kinematic so physics does not move it. Once all its buttons are pressed, Update
 * recolours its light, applies mat and hands the body back to physics with gravity on.
 * OnTriggerEnter then sets touch when the object named Sphere enters while those buttons are
 * pressed; BarrierButton.Update reads that flag to play the barrier's clip.
 */
using UnityEngine;

public class BarrierOpen : MonoBehaviour {
    public BarrierButton _barrierButton;
    public AnimationClip[] animClip;
    public string nameBarrier;
    public Material mat;
    public Light cubeLight;
    public bool isDeath;
    public Transform[] buttonOnes;
    BarrierButton barrButt;
    public bool touch = false;

	void Start () {
        _barrierButton =(BarrierButton)FindObjectOfType(typeof(BarrierButton));
        rigidbody.isKinematic = true;
	}
	
	void Update () {
        // Only lists of one to three buttons are handled; any other length matches no case, so
        // this barrier never unlocks.
        switch (buttonOnes.Length)
        {
            case 1:
                if (Buts(0))
                {
                    cubeLight.light.color = new Color(102 /255f, 171 /255f, 207 /255f);
                    gameObject.renderer.material = mat;
                    // These steps repeat every frame while the buttons stay pressed; setting
                    // useGravity false and then true leaves it true.
                    gameObject.rigidbody.isKinematic = false;
                    gameObject.rigidbody.useGravity = false;
                    gameObject.rigidbody.useGravity = true;
                }
                break;
            case 2:
                if (Buts(0) && Buts(1))
                {
                    cubeLight.light.color = new Color(102 /255f, 171/255f, 207/255f);
                    gameObject.renderer.material = mat;
                    gameObject.rigidbody.isKinematic = false;
                    gameObject.rigidbody.useGravity = false;
                    gameObject.rigidbody.useGravity = true;
                }
                break;
            case 3:
                if (Buts(0) && Buts(1) && Buts(2))
                {
                    cubeLight.light.color = new Color(102 /255f, 171 / 255f, 207 / 255f);
                    gameObject.renderer.material = mat;
                    gameObject.rigidbody.isKinematic = false;
                    gameObject.rigidbody.useGravity = false;
                    gameObject.rigidbody.useGravity = true;
                }
                break;
        }
        
	}

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.name == "Sphere")
        {
            switch (buttonOnes.Length)
            {
                case 1:
                    if (Buts(0))
                    {
                        touch = true;
                    }
                    break;
                case 2:
                    if (Buts(0) && Buts(1))
                    {
                        touch = true;
                    }
                    break;
                case 3:
                    if (Buts(0) && Buts(1) && Buts(2))
                    {
                        touch = true;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Reads the BarrierButton on the i-th listed transform; i must be below buttonOnes.Length, and
    /// that transform must carry a BarrierButton.
    /// </summary>
    bool Buts(int i)
    {
        var bt = buttonOnes[i].GetComponent<BarrierButton>();
        if (bt.pressButton)
        {
            return true;
        }
        return false;
    }
        
}
