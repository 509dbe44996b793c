/*
 * Pushes the body up and along +z while it rises and moves toward −z, and clears that push
 * otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class oscillatormove : MonoBehaviour
{
    public float maxforce;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Vector3 force;
        // Both conditions must hold, so the body must have positive y velocity and negative z
        // velocity.
        if (rigidbody.velocity.y > 0)
        {
            if (rigidbody.velocity.z < 0)
            {
                // Needs a ConstantForce component on the body. Its force is a struct, so it is
                // copied, changed and written back.
                force = rigidbody.constantForce.force;
                force.y = maxforce;
                rigidbody.constantForce.force = force;
                force = rigidbody.constantForce.force;
                force.z = maxforce;
                rigidbody.constantForce.force = force;
                // The early return keeps the fall-through reset from cancelling the force just
                // set.
                return;
            }
        }
        // Only y and z are zeroed, and any x force is kept.
        force = rigidbody.constantForce.force;
        force.y = 0;
        rigidbody.constantForce.force = force;
        force = rigidbody.constantForce.force;
        force.z = 0;
        rigidbody.constantForce.force = force;
    }

    public virtual void Main()
    {
    }
}
