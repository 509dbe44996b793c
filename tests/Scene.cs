// Helpers for the tests: each test starts from a reset stand-in and builds the objects that its
// scene holds, as the Inspector would set them.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest() { Host.Reset(); }

    protected static GameObject Make(string name, params Type[] components)
    {
        GameObject made = new GameObject(name);
        foreach (Type component in components) made.AddComponent(component);
        return made;
    }

    /// <summary>An object with a box collider, as trigger markers, walls and keys are.</summary>
    protected static GameObject Marker(string name) { return Make(name, typeof(BoxCollider)); }

    /// <summary>A runner as the levels hold it: body, force, capsule, clips, sound and its script.</summary>
    protected static T Runner<T>(params Type[] more) where T : MonoBehaviour
    {
        GameObject runner = Make("Player", typeof(Rigidbody), typeof(ConstantForce), typeof(CapsuleCollider), typeof(UnityEngine.Animation), typeof(AudioSource), typeof(T));
        foreach (Type component in more) runner.AddComponent(component);
        return runner.GetComponent<T>();
    }

    protected static string LastClip(Component c) { return c.animation.played.Count == 0 ? null : c.animation.played[c.animation.played.Count - 1]; }
}
