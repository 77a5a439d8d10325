// A plain stand-in for the Unity engine, holding only what the table's scripts and their host call.
// Vectors, bodies, the overlap query and the hinge; nothing is simulated between frames.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return MathF.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // Changes the velocity at once by explosionForce × (1 − distance / explosionRadius), pointing
        // away from explosionPosition. A body farther than explosionRadius, or right on it, gets nothing.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            Vector3 offset = transform.position - explosionPosition;
            float distance = offset.magnitude;
            if (distance > explosionRadius || distance == 0)
            {
                return;
            }
            velocity += offset * (explosionForce * (1 - distance / explosionRadius) / distance);
        }
    }

    public static class Physics
    {
        // Every Collider in the scene whose position lies within radius of position.
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return GameObject.scene.SelectMany(o => o.components.OfType<Collider>())
                .Where(c => (c.transform.position - position).magnitude <= radius).ToArray();
        }
    }

    // Holds what it is given.
    public class HingeJoint : Component
    {
        public JointLimits limits;
        public bool useLimits;
        public JointSpring spring;
        public bool useSpring;
    }

    public struct JointLimits
    {
        public float min;
        public float max;
        public float bounciness;
        public float bounceMinVelocity;
    }

    public struct JointSpring
    {
        public float spring;
        public float damper;
        public float targetPosition;
    }
}
