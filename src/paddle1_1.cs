using UnityEngine;

public class paddle1_1 : MonoBehaviour
{
    private HingeJoint hinge;
    private JointSpring spring;
    public float restPosition; // Posición inicial o de descanso, donde queremos que esté el objeto
    /// <summary>
    /// Set to 1 when the paddle is targeted to the pressed position, and 0 when it is targeted to
    /// rest.
    /// </summary>
    public int x;
    public float pressedPosition = -45;
    public float flipperStr = 10000; // Fuerza de la paleta cuando es pulsada
    public float flipperDamp = 24; // La velocidad a la que vuelve a su posición de descanso después de soltar el botón
    public string ButtonName = "Left"; //Aqui se selecciona que botón del teclado será el que accione la paleta
    // Use this for initialization
    void Start()
    {
        hinge = GetComponent<HingeJoint>(); //El HingeJoint le da una articulación al objeto para que se mueva de la manera deseada, le da movilidad gracias a la posición de descanso y la parte presionada que se asignará más tarde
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

            // A touch on the left half presses the paddle, whatever the keyboard says.
            foreach (Touch touch in Input.touches)
            {
            // Integer division: a width of 1081 gives 540, and a touch exactly there keeps the
            // keyboard result.
            if (touch.position.x < Screen.width / 2)
            {
                spring.targetPosition = pressedPosition;
                x = 1;
            }
        }
    }
}
