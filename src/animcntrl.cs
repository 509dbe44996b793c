/*
 * Plays the running animation when a trigger is entered during the frame the up arrow goes down.
 */
using System;
using UnityEngine;

[Serializable]
public class animcntrl : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter()
    {
        // GetKeyDown is true only in the press frame, so the press and the trigger entry must
        // coincide.
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            animation.Play("running");
        }
    }

    public virtual void Main()
    {
    }
}
