/*
 * Spawns three world prefabs one after another, with pauses between them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class level5instatiation : MonoBehaviour
{
    public GameObject MyWorld1;
    public GameObject MyWorld2;
    public GameObject MyWorld3;

    /// <summary>
    /// As a coroutine, Start spreads the spawns across time. MyWorld1 appears at 1 second, MyWorld2
    /// at 3 seconds and MyWorld3 at 6 seconds.
    /// </summary>
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        Instantiate(MyWorld1, new Vector3(2364.733f, 62.608f, 2479.207f), Quaternion.identity);
        yield return new WaitForSeconds(2f);
        Instantiate(MyWorld2, new Vector3(2706.313f, 68.7799f, 1739.426f), Quaternion.identity);
        yield return new WaitForSeconds(3f);
        // MyWorld3 uses the same position as MyWorld2.
        Instantiate(MyWorld3, new Vector3(2706.313f, 68.7799f, 1739.426f), Quaternion.identity);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
