/*
 * Switches at once to the scene at build index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class loadmainmenu : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel(1);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
