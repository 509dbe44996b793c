using System;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
    public virtual void Start()
    {
        // Clears horizontal velocity, then starts the run along +z at 5 only if the body has no
        // vertical motion.
        Vector3 velocity;
        int a = 0;
        velocity = rigidbody.velocity;
        velocity.z = a;
        rigidbody.velocity = velocity;
        int b = 0;
        velocity = rigidbody.velocity;
        velocity.x = b;
        rigidbody.velocity = velocity;
        if ((rigidbody.velocity.z == 0) && (rigidbody.velocity.x == 0))
        {
            if (rigidbody.velocity.y == 0)
            {
                int c = 5;
                velocity = rigidbody.velocity;
                velocity.z = c;
                rigidbody.velocity = velocity;
            }
        }
    }

    public virtual void Update()
    {
        Vector3 velocity;
        // The sign of the dominant axis picks the current heading; 2 is the threshold that counts
        // as moving, below the 5 that turns set.
        if (rigidbody.velocity.z > 2)
        {
            // Turning swaps axes: one axis is zeroed and the other set to plus or minus 5, keeping
            // speed at 5.
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                int a = 0;
                velocity = rigidbody.velocity;
                velocity.z = a;
                rigidbody.velocity = velocity;
                int b = 5;
                velocity = rigidbody.velocity;
                velocity.x = b;
                rigidbody.velocity = velocity;
            }
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                int c = 0;
                velocity = rigidbody.velocity;
                velocity.z = c;
                rigidbody.velocity = velocity;
                int d = -5;
                velocity = rigidbody.velocity;
                velocity.x = d;
                rigidbody.velocity = velocity;
            }
        }
        else
        {
            // Heading -z mirrors the +z case, so Right gives -x and Left gives +x.
            if (rigidbody.velocity.z < -2)
            {
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    int e = 0;
                    velocity = rigidbody.velocity;
                    velocity.z = e;
                    rigidbody.velocity = velocity;
                    int f = -5;
                    velocity = rigidbody.velocity;
                    velocity.x = f;
                    rigidbody.velocity = velocity;
                }
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    int g = 0;
                    velocity = rigidbody.velocity;
                    velocity.z = g;
                    rigidbody.velocity = velocity;
                    int h = 5;
                    velocity = rigidbody.velocity;
                    velocity.x = h;
                    rigidbody.velocity = velocity;
                }
            }
            else
            {
                // Heading +x: Right turns to -z and Left to +z.
                if (rigidbody.velocity.x > 2)
                {
                    if (Input.GetKeyDown(KeyCode.RightArrow))
                    {
                        int i = 0;
                        velocity = rigidbody.velocity;
                        velocity.x = i;
                        rigidbody.velocity = velocity;
                        int j = -5;
                        velocity = rigidbody.velocity;
                        velocity.z = j;
                        rigidbody.velocity = velocity;
                    }
                    if (Input.GetKeyDown(KeyCode.LeftArrow))
                    {
                        int k = 0;
                        velocity = rigidbody.velocity;
                        velocity.x = k;
                        rigidbody.velocity = velocity;
                        int l = 5;
                        velocity = rigidbody.velocity;
                        velocity.z = l;
                        rigidbody.velocity = velocity;
                    }
                }
                else
                {
                    // Heading -x: Right turns to +z and Left to -z.
                    if (rigidbody.velocity.x < -2)
                    {
                        // If no axis exceeds 2 (for example after stopping), arrow keys do
                        // nothing.
                        if (Input.GetKeyDown(KeyCode.RightArrow))
                        {
                            int m = 0;
                            velocity = rigidbody.velocity;
                            velocity.x = m;
                            rigidbody.velocity = velocity;
                            int n = 5;
                            velocity = rigidbody.velocity;
                            velocity.z = n;
                            rigidbody.velocity = velocity;
                        }
                        if (Input.GetKeyDown(KeyCode.LeftArrow))
                        {
                            int o = 0;
                            velocity = rigidbody.velocity;
                            velocity.x = o;
                            rigidbody.velocity = velocity;
                            int p = -5;
                            velocity = rigidbody.velocity;
                            velocity.z = p;
                            rigidbody.velocity = velocity;
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
