// Stand-in for the Unity engine (not Unity's code): time, input, screen, immediate-mode GUI,
// PlayerPrefs, Application and coroutines. The host (UnityEngine.Host) sets the input and reads
// what the GUI drew, which levels were requested and what was opened.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Scaled seconds since the start; frozen while timeScale is 0.</summary>
        public static float time { get { return (float)Host.time; } }
        public static float deltaTime { get { return Host.FrameLength * timeScale; } }
        public static float timeScale = 1;
    }

    public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>Positions count from the bottom left, y up. Touch 0 also drives mouse button 0.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        internal static Vector3 mouse;
        internal static Touch[] touchList = new Touch[0];

        public static Vector3 acceleration;
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetMouseButton(int button) { return held[button]; }
        public static bool GetMouseButtonDown(int button) { return down[button]; }
        public static bool GetMouseButtonUp(int button) { return up[button]; }
        public static Vector3 mousePosition { get { return mouse; } }
        public static int touchCount { get { return touchList.Length; } }
        public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
        public static Touch GetTouch(int index) { return touchList[index]; }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    /// <summary>Records what each OnGUI draws. Rects count from the top left, y down.</summary>
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static void Label(Rect position, string text) { Label(position, text, skin.label); }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Host.drawn.Add(new Host.Item { kind = "Label", rect = position, text = text, style = style });
        }

        public static bool Button(Rect position, string text) { return Button(position, text, null); }

        /// <summary>True when this frame's tap (mouse button 0 released) is inside; the first such button uses the tap.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Host.drawn.Add(new Host.Item { kind = "Button", rect = position, text = text, style = style });
            if (Host.tapUsed || !Input.up[0] || !position.Contains(new Vector2(Input.mouse.x, Screen.height - Input.mouse.y))) return false;
            Host.tapUsed = true;
            return true;
        }
    }

    /// <summary>Kept in memory for the run; GetInt gives the default, 0 unless named, for a key never set.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) { int value; return ints.TryGetValue(key, out value) ? value : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    /// <summary>Level loads are noted for the host; the current scene goes at the end of the frame.</summary>
    public static class Application
    {
        public static void LoadLevel(int index) { Host.RequestLevel(index); }
        public static void LoadLevel(string name) { Host.RequestLevel(name); }
        public static void Quit() { Host.quit = true; }
        public static void OpenURL(string url) { Host.urls.Add(url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        double resumeAt;
        int yieldedFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        /// <summary>Resumes once its wait is over: scaled seconds for WaitForSeconds, else the next frame.</summary>
        internal bool Ready { get { return yieldedFrame < Host.frame && Host.time >= resumeAt - 1e-6; } }

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                owner.coroutines.Remove(this);
                return;
            }
            yieldedFrame = Host.frame;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = wait == null ? 0 : Host.time + wait.seconds;
        }
    }
}
