/*
 * Checks the table's scripts on engine objects: a bumper hit pushes nearby bodies away, harder the
 * closer they are; a trigger tagged Muerte moves the ball to its respawn point and keeps its
 * velocity; and each flipper script swings its hinge while its button is held or a touch lands on
 * its own half. Each test builds its objects, sends Start, then drives events through SendMessage.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts joined as the host joins them. The engine's scene and input are static, so the tests
// stay in one class, which xunit runs one test after another, and place their objects apart.
public class TableTests
{
    static GameObject Place(float x, float y, float z)
    {
        GameObject o = new GameObject();
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// A body needs a Collider for OverlapSphere to find it and a Rigidbody to receive the push.
    /// </summary>
    static Rigidbody Body(float x, float y, float z)
    {
        GameObject o = Place(x, y, z);
        o.AddComponent<Collider>();
        return o.AddComponent<Rigidbody>();
    }

    [Fact]
    public void BumperPushesBodiesWithinForceRadiusAwayTheCloserHarder()
    {
        GameObject bumper = Place(100, 0, 0);
        bumper.AddComponent<Collider>();
        bumper.AddComponent<Bumper>();
        Rigidbody near = Body(100.25f, 0, 0);
        Rigidbody far = Body(100, -0.5f, 0);
        Rigidbody beyond = Body(100, 0, 1.5f);
        // A Collider with no Rigidbody lies in range; the hit must go on past it.
        Place(100, 0.5f, 0).AddComponent<Collider>();
        bumper.SendMessage("Start");

        bumper.SendMessage("OnCollisionEnter");

        // Under AddExplosionForce's rule these values fit a force of 100 over a radius of 1: near
        // is 0.25 away, so 100 × (1 − 0.25) = 75 along +x; far gets 100 × 0.5 = 50 along −y; and
        // beyond, at 1.5, is out of range.
        Assert.Equal(new Vector3(75, 0, 0), near.velocity);
        Assert.Equal(new Vector3(0, -50, 0), far.velocity);
        Assert.Equal(new Vector3(0, 0, 0), beyond.velocity);
    }

    [Fact]
    public void DrainSendsTheBallToRespawnOnlyFromMuerte()
    {
        Rigidbody ball = Body(200, 0, 5);
        ball.velocity = new Vector3(0, 0, -3);
        ball.gameObject.AddComponent<Script_Muerte1>().Respawn = Place(200, 0, -10);
        ball.gameObject.SendMessage("Start");
        Collider wall = Place(300, 0, 0).AddComponent<Collider>();
        wall.gameObject.tag = "Wall";
        Collider drain = Place(400, 0, 0).AddComponent<Collider>();
        drain.gameObject.tag = "Muerte";

        // A trigger with another tag leaves the ball where it is.
        ball.gameObject.SendMessage("OnTriggerEnter", wall);
        Assert.Equal(new Vector3(200, 0, 5), ball.transform.position);

        ball.gameObject.SendMessage("OnTriggerEnter", drain);
        Assert.Equal(new Vector3(200, 0, -10), ball.transform.position);
        Assert.Equal(new Vector3(0, 0, -3), ball.velocity);
    }

    [Fact]
    public void FlippersFollowTheirButtonAndTouchesOnTheirHalf()
    {
        Screen.width = 1081;
        CheckFlipper<izquierda>("Left", 100, 1000);
        CheckFlipper<derecha>("Right", 1000, 100);
        CheckFlipper<paddle1_1>("Left", 100, 1000);
    }

    static void CheckFlipper<T>(string button, float pressing, float other) where T : MonoBehaviour, new()
    {
        GameObject flipper = new GameObject();
        HingeJoint hinge = flipper.AddComponent<HingeJoint>();
        // The value is dynamic because the three scripts share only MonoBehaviour, which has no
        // ButtonName, restPosition or x.
        dynamic script = flipper.AddComponent<T>();
        script.ButtonName = button;
        // Set before Start, and expected back as the lower limit and the released target.
        script.restPosition = 5;
        flipper.SendMessage("Start");
        // Screen.width / 2 is 540: a touch there, or on the other half, leaves the keyboard's result.
        var frames = new (bool held, float[] touches, bool pressed)[]
        {
            (true, new float[0], true),
            (false, new float[0], false),
            (false, new[] { pressing }, true),
            (true, new[] { other }, true),
            (false, new[] { other }, false),
            (false, new[] { 540f }, false),
            (false, new[] { pressing, other }, true),
        };
        foreach (var frame in frames)
        {
            Input.heldButtons.Clear();
            if (frame.held)
            {
                Input.heldButtons.Add(button);
            }
            Input.touches = frame.touches.Select(x => new Touch { position = new Vector2(x, 0) }).ToArray();
            // What an Update sets reaches the hinge in the next Update.
            flipper.SendMessage("Update");
            flipper.SendMessage("Update");

            // Pressed means x is 1 and the hinge aims at −45; released means 0 and the rest
            // position 5, while spring, damper, limits and both flags stay fixed.
            Assert.Equal(frame.pressed ? 1 : 0, script.x);
            Assert.Equal(frame.pressed ? -45f : 5f, hinge.spring.targetPosition);
            Assert.Equal(10000f, hinge.spring.spring);
            Assert.Equal(24f, hinge.spring.damper);
            Assert.Equal(5f, hinge.limits.min);
            Assert.Equal(-45f, hinge.limits.max);
            Assert.Equal(0f, hinge.limits.bounciness);
            Assert.True(hinge.useLimits && hinge.useSpring);
        }
    }
}
