/*
 * Starts the body moving at 5 along +z and turns its horizontal travel by a quarter turn on each
 * left or right arrow press. Start zeroes x and z and then launches the body only if it is at
 * rest. Update reads the current heading from the velocity and swaps it for the perpendicular one.
 */
using System;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
    public virtual void Start()
    {
        // Vector3 is a struct, so each axis is changed on a copy and then written back to the
        // rigidbody as a whole.
        Vector3 velocity;
        velocity = rigidbody.velocity;
        velocity.z = 0;
        rigidbody.velocity = velocity;
        velocity = rigidbody.velocity;
        velocity.x = 0;
        rigidbody.velocity = velocity;
        // The launch happens only when y is also zero. A body already falling or rising in Start
        // keeps zero horizontal speed.
        if ((rigidbody.velocity.z == 0) && (rigidbody.velocity.x == 0))
        {
            if (rigidbody.velocity.y == 0)
            {
                velocity = rigidbody.velocity;
                velocity.z = 5;
                rigidbody.velocity = velocity;
            }
        }
    }

    /// <summary>
    /// Right arrow cycles the heading +z → +x → −z → −x → +z, and left arrow runs the cycle in
    /// reverse. The speed is always set to 5, and y is left alone.
    /// </summary>
    public virtual void Update()
    {
        Vector3 velocity;
        // The heading is chosen with a 2 unit threshold, checking z before x, so only one branch
        // runs per frame. A body slower than 2 on both axes ignores the arrows.
        if (rigidbody.velocity.z > 2)
        {
            // For example, a velocity of (0, 0, 5) with Right pressed becomes (5, 0, 0).
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                velocity = rigidbody.velocity;
                velocity.z = 0;
                rigidbody.velocity = velocity;
                velocity = rigidbody.velocity;
                velocity.x = 5;
                rigidbody.velocity = velocity;
            }
            // When both arrows are pressed in one frame, this check runs second on the same branch
            // and overwrites Right's result, so Left wins.
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                velocity = rigidbody.velocity;
                velocity.z = 0;
                rigidbody.velocity = velocity;
                velocity = rigidbody.velocity;
                velocity.x = -5;
                rigidbody.velocity = velocity;
            }
        }
        else
        {
            // Moving toward −z mirrors the +z case, so Right gives −x and Left gives +x.
            if (rigidbody.velocity.z < -2)
            {
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    velocity = rigidbody.velocity;
                    velocity.z = 0;
                    rigidbody.velocity = velocity;
                    velocity = rigidbody.velocity;
                    velocity.x = -5;
                    rigidbody.velocity = velocity;
                }
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    velocity = rigidbody.velocity;
                    velocity.z = 0;
                    rigidbody.velocity = velocity;
                    velocity = rigidbody.velocity;
                    velocity.x = 5;
                    rigidbody.velocity = velocity;
                }
            }
            else
            {
                // This branch is reached only when |z| is 2 or less. On +x, Right turns to −z.
                if (rigidbody.velocity.x > 2)
                {
                    if (Input.GetKeyDown(KeyCode.RightArrow))
                    {
                        velocity = rigidbody.velocity;
                        velocity.x = 0;
                        rigidbody.velocity = velocity;
                        velocity = rigidbody.velocity;
                        velocity.z = -5;
                        rigidbody.velocity = velocity;
                    }
                    if (Input.GetKeyDown(KeyCode.LeftArrow))
                    {
                        velocity = rigidbody.velocity;
                        velocity.x = 0;
                        rigidbody.velocity = velocity;
                        velocity = rigidbody.velocity;
                        velocity.z = 5;
                        rigidbody.velocity = velocity;
                    }
                }
                else
                {
                    // On −x, Right turns to +z and Left turns to −z, which closes the cycle.
                    if (rigidbody.velocity.x < -2)
                    {
                        if (Input.GetKeyDown(KeyCode.RightArrow))
                        {
                            velocity = rigidbody.velocity;
                            velocity.x = 0;
                            rigidbody.velocity = velocity;
                            velocity = rigidbody.velocity;
                            velocity.z = 5;
                            rigidbody.velocity = velocity;
                        }
                        if (Input.GetKeyDown(KeyCode.LeftArrow))
                        {
                            velocity = rigidbody.velocity;
                            velocity.x = 0;
                            rigidbody.velocity = velocity;
                            velocity = rigidbody.velocity;
                            velocity.z = -5;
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
