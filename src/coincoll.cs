/*
 * Plays a coin animation when the named character collides with it, and destroys the coin once it
 * rises above height 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class coincoll : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.collider.name == "animchar")
        {
            animation.Play("cointrans");
        }
    }

    public virtual void Update()
    {
        // Checked every frame, so removal happens on the first frame after y passes 0.5, however
        // it got there.
        if (rigidbody.position.y > 0.5f)
        {
            Destroy(rigidbody.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
