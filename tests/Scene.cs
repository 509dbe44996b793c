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

    /// <summary>A menu camera as the main menu holds it, looking along +z from z -10.</summary>
    protected static GameObject MenuCamera(params Type[] scripts)
    {
        GameObject camera = Make("Main Camera", typeof(Camera), typeof(AudioSource), typeof(UnityEngine.Animation));
        camera.transform.position = new Vector3(0, 0, -10);
        foreach (Type script in scripts) camera.AddComponent(script);
        return camera;
    }

    /// <summary>A tap on the screen point where the main camera sees this object, then the frame.</summary>
    protected static void TapOn(GameObject target)
    {
        Camera camera = Camera.main;
        Vector3 offset = target.transform.position - camera.transform.position;
        float pixels = Screen.height / (2 * camera.orthographicSize);
        Host.Tap(Screen.width / 2f + offset.x * pixels, Screen.height / 2f + offset.y * pixels);
        Host.Frame();
    }

    protected static GameObject At(GameObject o, float x, float y, float z)
    {
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    /// <summary>A swipe clear of the runners' buttons: "up", "down", "left" or "right".</summary>
    protected static void Swipe(string direction)
    {
        if (direction == "up") Host.Swipe(640, 200, 640, 500);
        if (direction == "down") Host.Swipe(640, 500, 640, 200);
        if (direction == "right") Host.Swipe(300, 360, 900, 360);
        if (direction == "left") Host.Swipe(900, 360, 300, 360);
    }

    /// <summary>A runner's death: collapse and its sound, then after the wait its level again with the attempt saved.</summary>
    protected static void AssertDiesAndReloads(MonoBehaviour runner, AudioClip dieSound, object level, float wait)
    {
        Assert.Equal("collapse", LastClip(runner));
        Assert.Contains(dieSound, runner.audio.played);
        Host.Run(wait - 0.1f);
        Assert.Empty(Host.Levels);
        Host.Run(0.1f);
        Assert.Equal(level, Host.LastLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("lifes"));
    }

    protected static string LastClip(Component c) { return c.animation.played.Count == 0 ? null : c.animation.played[c.animation.played.Count - 1]; }
}
