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
        // Same as oscillatormove, but on x: applies while rising and moving toward +x.
        if (rigidbody.velocity.y > 0)
        {
            if (rigidbody.velocity.x > 0)
            {
                float a = maxforce;
                force = rigidbody.constantForce.force;
                force.y = a;
                rigidbody.constantForce.force = force;
                // The push is toward -x, against the current x motion, which turns the platform
                // back.
                float b = -maxforce;
                force = rigidbody.constantForce.force;
                force.x = b;
                rigidbody.constantForce.force = force;
                return;
            }
        }
        // Zeroes only y and x; any z force stays as it is.
        int c = 0;
        force = rigidbody.constantForce.force;
        force.y = c;
        rigidbody.constantForce.force = force;
        int d = 0;
        force = rigidbody.constantForce.force;
        force.x = d;
        rigidbody.constantForce.force = force;
    }

    public virtual void Main()
    {
    }
}
