/*
 * Pushes the body up and toward −x while it rises and moves along +x, and clears that push
 * otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class oscillatormove2 : MonoBehaviour
{
    public float maxforce;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Vector3 force;
        // Both conditions must hold, so the body must have positive y velocity and positive x
        // velocity.
        if (rigidbody.velocity.y > 0)
        {
            if (rigidbody.velocity.x > 0)
            {
                force = rigidbody.constantForce.force;
                force.y = maxforce;
                rigidbody.constantForce.force = force;
                force = rigidbody.constantForce.force;
                // The x push opposes the current x motion, while the y push adds to the rise.
                force.x = -maxforce;
                rigidbody.constantForce.force = force;
                // Returning here prevents the reset below from undoing the force in the same
                // frame.
                return;
            }
        }
        // Only y and x are zeroed, and any z force is kept.
        force = rigidbody.constantForce.force;
        force.y = 0;
        rigidbody.constantForce.force = force;
        force = rigidbody.constantForce.force;
        force.x = 0;
        rigidbody.constantForce.force = force;
    }

    public virtual void Main()
    {
    }
}
