/*
 * Moves the object one step forward at start and turns it by a quarter turn around y on the arrow
 * keys.
 */
using System;
using UnityEngine;

[Serializable]
public class charcntrl : MonoBehaviour
{
    public float speed = 10;
    public float rotationSpeed = 100;
    public float translation;

    public charcntrl()
    {
        // translation takes speed's initial value of 10 at construction. Changing speed afterwards
        // does not change translation.
        translation = speed;
    }

    /// <summary>
    /// The initial step forward, taken once before the first Update.
    /// </summary>
    public virtual void Start()
    {
        transform.Translate(0, 0, translation);
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            transform.Rotate(0, 90, 0);
            // Translate uses local space, so this step follows the new +x axis after the rotation.
            transform.Translate(translation, 0, 0);
        }
        else
        {
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                // A left turn rotates without stepping, unlike a right turn.
                transform.Rotate(0, -90, 0);
            }
        }
    }

    public virtual void Main()
    {
    }
}
