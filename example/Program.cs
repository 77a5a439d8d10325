// Plays the engine's part for the table: builds it from the real scripts, then runs one frame for
// each line of standard input and prints what the scripts computed.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// Builds the table once, starts its scripts, then turns each line of standard input into one
// frame: its words set held buttons and touches or fire a bumper hit or a trigger entry, every
// script gets Update, and one line reports each flipper's x and hinge target and the ball's
// position and velocity.
Screen.width = 1080;

GameObject respawn = new GameObject();
respawn.transform.position = new Vector3(0, 0, -10);
GameObject ball = new GameObject();
ball.AddComponent<Collider>();
Rigidbody body = ball.AddComponent<Rigidbody>();
ball.AddComponent<Script_Muerte1>().Respawn = respawn;

GameObject bumper = new GameObject();
bumper.transform.position = new Vector3(0, 0, 10);
bumper.AddComponent<Collider>();
bumper.AddComponent<Bumper>();

izquierda left = Flipper<izquierda>();
derecha right = Flipper<derecha>();
right.ButtonName = "Right";
paddle1_1 paddle = Flipper<paddle1_1>();

Collider trigger = new GameObject().AddComponent<Collider>();

// Only these objects get Start and Update; the respawn point and the trigger serve only as a
// position and a tag.
GameObject[] table = { ball, bumper, left.gameObject, right.gameObject, paddle.gameObject };
foreach (GameObject o in table)
{
    o.SendMessage("Start");
}

string line;
while ((line = Console.ReadLine()) != null)
{
    // Buttons and touches are rebuilt each line, so a button counts as held only on lines that
    // name it.
    Input.heldButtons.Clear();
    List<Touch> touches = new List<Touch>();
    foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
    {
        // A word with no colon stays whole and falls through to the held buttons.
        string[] parts = word.Split(':', 2);
        if (parts[0] == "touch")
        {
            touches.Add(new Touch { position = new Vector2(float.Parse(parts[1], CultureInfo.InvariantCulture), 0) });
        }
        else if (parts[0] == "hit")
        {
            // For "hit:0.25" the ball lands at z 9.75, 0.25 from the bumper, and the push happens
            // before this line's Update.
            ball.transform.position = new Vector3(0, 0, 10 - float.Parse(parts[1], CultureInfo.InvariantCulture));
            bumper.SendMessage("OnCollisionEnter");
        }
        else if (parts[0] == "enter")
        {
            // As the tests show, "enter:Muerte" moves the ball to the respawn point at z −10,
            // while "enter:Wall" leaves it where it is.
            trigger.gameObject.tag = parts[1];
            ball.SendMessage("OnTriggerEnter", trigger);
        }
        else
        {
            Input.heldButtons.Add(word);
        }
    }
    Input.touches = touches.ToArray();
    foreach (GameObject o in table)
    {
        o.SendMessage("Update");
    }
    Console.WriteLine(FormattableString.Invariant(
        $"left x={left.x} target={Target(left)} | right x={right.x} target={Target(right)} | paddle x={paddle.x} target={Target(paddle)} | ball position={Plain(ball.transform.position)} velocity={Plain(body.velocity)}"));
}

static T Flipper<T>() where T : MonoBehaviour, new()
{
    GameObject flipper = new GameObject();
    flipper.AddComponent<HingeJoint>();
    return flipper.AddComponent<T>();
}

static float Target(Component flipper)
{
    return flipper.GetComponent<HingeJoint>().spring.targetPosition;
}

static string Plain(Vector3 v)
{
    return FormattableString.Invariant($"({v.x}, {v.y}, {v.z})");
}
