/*
 * Plays the running animation on each frame in which the up arrow is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class anm : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // GetKeyDown fires once per press, so holding the key does not restart the clip.
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            animation.Play("running");
        }
    }

    public virtual void Main()
    {
    }
}
