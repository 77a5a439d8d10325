/*
 * On every collision, pushes each rigidbody whose collider lies within forceRadius of this object
 * outward.
 */
using UnityEngine;

public class Bumper : MonoBehaviour
{
    public float force = 100f;
    public float forceRadius = 1;

    void OnCollisionEnter()
    {
        Collider[] cols = Physics.OverlapSphere(transform.position, forceRadius);

        foreach (Collider c in cols)
        {
            if (c.GetComponent<Rigidbody>())
            {
                // The push weakens with distance from the bumper and fades to nothing at
                // forceRadius.
                c.GetComponent<Rigidbody>().AddExplosionForce(force, transform.position, forceRadius);
            }
        }
    }
}
