using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class gameover : MonoBehaviour
{
    public int lives;
    public float x;
    public float z;
    public int posx1;
    public int posx2;
    public int posz1;
    public int posz2;
    public bool fallcheck;

    public virtual void Start()
    {
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        // Touching "scoreset" arms the fall check and resets lives to 3; the trigger object is
        // destroyed so it fires once.
        if (col.collider.name == "scoreset")
        {
            fallcheck = true;
            lives = 3;
            animation.Play("Runinunity");
            Destroy(col.gameObject);
        }
    }

    public virtual IEnumerator collapsing()
    {
        // Floor of squared speed is 0 whenever speed is below 1, so slow movement also counts as
        // stopped.
        if (Mathf.Floor(rigidbody.velocity.sqrMagnitude) == 0 && fallcheck)
        {
            //Removing the life from the total live store.
            lives -= 1;

            // Here the remaining lives are saved in the player prefs.
            PlayerPrefs.SetInt("liferemain", lives);
            // Only an armed check takes a life, and it is disarmed here, so one stop takes one life
            // and queues one reload.
            if (fallcheck)
            {
                fallcheck = false;
                animation.Play("collapse");
                yield return new WaitForSeconds(0.9f);

                // If the character falls then next game output should be shown otherwise no need of starting another world.
                Application.LoadLevel("level1");
                animation.Play("Runinunityx");
            }
        }
    }

    public virtual void Update()
    {
        x = this.rigidbody.velocity.x;
        z = this.rigidbody.velocity.z;
        // A new coroutine starts every frame; waits already in progress are not cancelled.
        StartCoroutine_Auto(collapsing());
    }

    public virtual void Main()
    {
    }
}
