// The start: Unity would open the game's first scene; here this console program does the host's part.
// It builds in code the objects that the opening scenes hold, plays them with a user's input, and
// prints what the screen shows and each level the game asks for.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Texts drawn in the last frame that Run handled. A text prints only when it is missing from
    /// this set, so a text that stays up across frames prints once.
    /// </summary>
    static readonly HashSet<string> onScreen = new HashSet<string>();
    /// <summary>
    /// Objects by the name given to Make. A later Make with the same name replaces the entry, so of
    /// the six objects named LevelTrg only the last one made stays reachable here.
    /// </summary>
    static readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
    /// <summary>
    /// Cube1's LevelTrg is kept aside because a lookup by name returns the last LevelTrg made,
    /// which is Cube6's.
    /// </summary>
    static GameObject cube1Trigger;
    /// <summary>
    /// How many entries of Host.Levels have been printed so far; Run prints from this index up.
    /// </summary>
    static int levelsSeen;

    public static void Main()
    {
        Host.Reset();

        Console.WriteLine("== Loader scene");
        new GameObject("Loader").AddComponent<loadmainmenu>();
        // A level request makes the host remove every object at the end of that frame, so the
        // program builds each next scene itself.
        Run(1);

        Console.WriteLine("== Main menu (build index 1)");
        GameObject menuCamera = MainMenu();
        Run(5);
        Console.WriteLine("> tap PlayButton");
        TapObject(menuCamera, "PlayButton");
        Run(5);
        Console.WriteLine("  menu camera plays " + string.Join(", ", menuCamera.animation.played));
        Console.WriteLine("> tap Cube1");
        TapObject(menuCamera, "Cube1");
        Run(5);
        GameObject cube1 = GameObject("Cube1");
        Console.WriteLine("  Cube1 falls: useGravity " + cube1.rigidbody.useGravity);
        Console.WriteLine("> Cube1 lands on its LevelTrg");
        // Collide sends OnCollisionEnter to the scripts of both objects. The trigger has only a
        // collider, so only Cube1's scripts react, with the trigger as the other side.
        Host.Collide(cube1, cube1Trigger);
        Run(2);

        Console.WriteLine("== level1");
        GameObject runner = Level1();
        Run(5);
        Console.WriteLine("> tap GO..!");
        // Throws if the last frame drew no button with this text; otherwise it taps the button's
        // middle and runs one frame.
        Host.TapButton("GO..!");
        // Bodies keep whatever velocity they are given and nothing moves them, so a forward speed
        // is set by hand.
        runner.rigidbody.velocity = new Vector3(0, 0, 4);
        Run(50);
        Console.WriteLine("> swipe up");
        // Clips played before the swipe are counted so that the print below shows only the newer
        // ones.
        int clips = runner.animation.played.Count;
        // The move is 300 pixels straight up. That is above the 72-pixel minimum (0.1 of the
        // 720-pixel height) and has no sideways part, so FingerGestures reports Up. Swipe runs its
        // own three frames.
        Host.Swipe(900, 200, 900, 500);
        Run(0.1f);
        Console.WriteLine("  runner plays " + string.Join(", ", runner.animation.played.Skip(clips)) + "; velocity " + runner.rigidbody.velocity);
        runner.rigidbody.velocity = new Vector3(0, 0, 4);
        Console.WriteLine("> the runner reaches the key");
        // Only the runner's scripts can react, because the key is a bare box collider.
        Host.TriggerEnter(runner, GameObject("key"));
        Run(2.5f);
        Console.WriteLine("> the runner reaches the gate");
        Host.TriggerEnter(runner, GameObject("GateTrg"));
        Run(1);
        Console.WriteLine("  gate plays " + GameObject("Gate").animation.played.Last());
        Console.WriteLine("> the runner reaches LevelComplete");
        Host.TriggerEnter(runner, GameObject("LevelComplete"));
        Run(1);
    }

    /// <summary>The main menu: its camera with the menu scripts, the buttons, the level cubes and the boards.</summary>
    static GameObject MainMenu()
    {
        GameObject camera = Make("Main Camera", new Vector3(0, 0, -10), typeof(Camera), typeof(AudioSource), typeof(UnityEngine.Animation), typeof(MenuControl), typeof(Animation_MenuSelect));
        string[] buttons = { "PlayButton", "HowToPlay", "Credits", "Exit" };
        // Buttons sit at x -6, -2, 2 and 6, at y 3. Each one needs a BoxCollider, because
        // Physics.Raycast only hits boxes.
        for (int i = 0; i < buttons.Length; i++)
            Make(buttons[i], new Vector3(-6 + 4 * i, 3, 0), typeof(BoxCollider));
        Type[] clicked = { typeof(Level1Clicked), typeof(Level2Clicked), typeof(Level3Clicked), typeof(Level4Clicked), typeof(Level5Clicked), typeof(Level6Clicked) };
        for (int i = 0; i < clicked.Length; i++)
        {
            // Cubes sit at x -7.5 to 7.5 in steps of 3, and each gets the LevelN click script
            // matching its index.
            GameObject cube = Make("Cube" + (i + 1), new Vector3(-7.5f + 3 * i, 0, 0), typeof(BoxCollider), typeof(Rigidbody), clicked[i]);
            // Gravity starts off, so a cube hangs until a script turns it on; the program prints
            // this flag after the Cube1 tap.
            cube.rigidbody.useGravity = false;
            GameObject trigger = Make("LevelTrg", new Vector3(-7.5f + 3 * i, -2, 0), typeof(BoxCollider));
            trigger.transform.parent = cube.transform;
            if (i == 0) cube1Trigger = trigger;
        }
        Make("Board12", new Vector3(0, -4, 5), typeof(UnityEngine.Animation), typeof(Level12));
        Make("Board34", new Vector3(5, -4, 5), typeof(UnityEngine.Animation), typeof(Level34));
        camera.GetComponent<MenuControl>().cred = Make("cred", new Vector3(0, 0, 50)).transform;
        return camera;
    }

    /// <summary>Level 1: the runner with its scripts, the swipe reader, the door, the key, the gate and the end.</summary>
    static GameObject Level1()
    {
        GameObject runner = Make("Player", new Vector3(0, 0, 0), typeof(Rigidbody), typeof(ConstantForce), typeof(CapsuleCollider), typeof(UnityEngine.Animation), typeof(AudioSource), typeof(PlayerControlTouch), typeof(Lev1Trg));
        PlayerControlTouch control = runner.GetComponent<PlayerControlTouch>();
        control.minforce = 10;
        control.jumpSpeed = 5;
        control.StartingDoor = Make("StartingDoor", new Vector3(1797.934f, 0, -15), typeof(UnityEngine.Animation));
        // Without this object nothing reads the touches, so the swipe would raise no
        // OnFingerSwipe.
        Make("FingerGestures", Vector3.zero, typeof(FingerGestures));
        Make("Gate", new Vector3(1797.934f, 0, 40), typeof(BoxCollider), typeof(UnityEngine.Animation), typeof(GateTrg));
        // All four boxes share one position. They are reached only through Host.TriggerEnter, so
        // where they sit does not decide when they are reached.
        foreach (string trigger in new[] { "scoreset", "key", "GateTrg", "LevelComplete" })
            Make(trigger, new Vector3(1797.934f, 0, 0), typeof(BoxCollider));
        return runner;
    }

    static GameObject Make(string name, Vector3 position, params Type[] components)
    {
        GameObject made = new GameObject(name);
        scene[name] = made;
        made.transform.position = position;
        foreach (Type component in components) made.AddComponent(component);
        return made;
    }

    static GameObject GameObject(string name)
    {
        return scene[name];
    }

    /// <summary>Taps the screen point where the menu camera sees the object.</summary>
    static void TapObject(GameObject camera, string name)
    {
        Vector3 offset = GameObject(name).transform.position - camera.transform.position;
        // Pixels per world unit, which is 720 / (2 × 5) = 72 with the default screen and camera.
        float pixels = Screen.height / (2 * camera.camera.orthographicSize);
        // For PlayButton at (-6, 3, 0) seen from (0, 0, -10): x = 640 - 6 × 72 = 208 and y = 360 +
        // 3 × 72 = 576. ScreenPointToRay maps this back to a ray from (-6, 3, -10) along +z, which
        // meets the button's box.
        Host.Tap(Screen.width / 2f + offset.x * pixels, Screen.height / 2f + offset.y * pixels);
        Run(1);
    }

    /// <summary>Runs frames for this many seconds, printing each text that newly shows and each level requested.</summary>
    static void Run(float seconds)
    {
        // The frame count is seconds / 0.02, rounded, and at least one. So Run(0.1f) gives 5
        // frames, Run(2.5f) gives 125, and Run(0) still gives 1.
        for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Host.FrameLength)); i++)
        {
            Host.Frame();
            List<string> texts = Host.Shown.Select(item => item.text).Where(text => !string.IsNullOrWhiteSpace(text)).ToList();
            foreach (string text in texts)
                if (!onScreen.Contains(text)) Console.WriteLine("  screen: " + text.Replace("\n", " "));
            onScreen.Clear();
            // The set is replaced, not added to, so a text that disappears and later returns
            // prints again.
            onScreen.UnionWith(texts);
            // Prints each level request once and in order, even when one frame made several
            // requests.
            for (; levelsSeen < Host.Levels.Count; levelsSeen++)
                Console.WriteLine("  level requested: " + Host.Levels[levelsSeen]);
        }
    }
}
