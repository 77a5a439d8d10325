using UnityEngine;

public class izquierda : MonoBehaviour
{
    private HingeJoint hinge;
    private JointSpring spring;
    public float restPosition;
    public int x;
    public float pressedPosition = -45;
    public float flipperStr = 10000;
    public float flipperDamp = 24;
    public string ButtonName = "Left";
    // Use this for initialization
    void Start()
    {
        hinge = GetComponent<HingeJoint>();
        spring = hinge.spring;
    }

    // Update is called once per frame
    void Update()
    {
        JointLimits limits = hinge.limits;
        limits.min = restPosition;
        limits.bounciness = 0f;
        limits.bounceMinVelocity = 0f;
        limits.max = pressedPosition;
        // JointLimits is a struct, so edited values only apply once they are assigned back to the
        // hinge.
        hinge.limits = limits;
        hinge.useLimits = true;

        // JointSpring is a struct, so the hinge receives a copy here. Strength, damper and target
        // set below reach the hinge on the next frame.
        hinge.spring = spring;
        hinge.useSpring = true;

        spring.spring = flipperStr;
        spring.damper = flipperDamp;
        //Imput de Teclado
        if (Input.GetButton(ButtonName))
        {
            spring.targetPosition = pressedPosition;
            x = 1;
        }
        else
        {
            spring.targetPosition = restPosition;
            x = 0;
        }
        //Imput Tactil
        foreach (Touch touch in Input.touches)
        {
            // Screen.width / 2 uses integer division, so 1081 gives 540. A touch exactly on that
            // column leaves the keyboard result.
            if (touch.position.x < Screen.width / 2) //Si el dedo toca la pantalla del lado izquierdo la izquierda se activará 
            {
                spring.targetPosition = pressedPosition;
                x = 1;
            }
        }
    }
}
