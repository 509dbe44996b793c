// Stand-in for the Unity engine (not Unity's code): the host that runs the scene. It plays the part
// of Unity's player loop, its input devices and its physics contacts, so a console program or a test
// can drive the game's scripts frame by frame and read what the screen shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Seconds of game time in one frame at timeScale 1.</summary>
        public const float FrameLength = 0.02f;

        public class Item
        {
            public string kind;
            public Rect rect;
            public string text;
            public GUIStyle style;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        internal static readonly List<Item> drawn = new List<Item>();
        internal static readonly List<string> urls = new List<string>();
        internal static double time, unscaled;
        internal static int frame;
        internal static bool tapUsed, quit, loading;
        static readonly List<object> levels = new List<object>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        /// <summary>The objects in the scene now.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }
        /// <summary>What the last frame's OnGUI drew, in order.</summary>
        public static IReadOnlyList<Item> Shown { get { return drawn; } }
        /// <summary>Every level requested, by name or build index, in order.</summary>
        public static IReadOnlyList<object> Levels { get { return levels; } }
        public static object LastLevel { get { return levels.Count == 0 ? null : levels[levels.Count - 1]; } }
        public static bool QuitRequested { get { return quit; } }
        public static IReadOnlyList<string> OpenedURLs { get { return urls; } }

        public static bool Shows(string text) { return drawn.Any(i => i.text == text); }

        /// <summary>Empties the scene, time, input, PlayerPrefs and the records.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray()) Remove(o);
            objects.Clear();
            destroys.Clear();
            drawn.Clear();
            urls.Clear();
            levels.Clear();
            time = unscaled = 0;
            frame = 0;
            quit = loading = false;
            Time.timeScale = 1;
            Screen.width = 1280;
            Screen.height = 720;
            GUI.skin = new GUISkin();
            PlayerPrefs.DeleteAll();
            Input.acceleration = Vector3.zero;
            Input.held[0] = Input.held[1] = Input.held[2] = false;
            ClearInput();
            FingerGestures.Clear();
        }

        /// <summary>Runs one frame: Start, Update, coroutines, LateUpdate, OnGUI, then destroys and a level load.</summary>
        public static void Frame()
        {
            frame++;
            drawn.Clear();
            tapUsed = false;
            List<MonoBehaviour> running = Running(null);
            foreach (MonoBehaviour b in running)
                if (!b.started && Alive(b)) { b.started = true; Send(b, "Start", null); }
            Each(running, "Update");
            foreach (MonoBehaviour b in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                foreach (Coroutine c in b.coroutines.ToList())
                    if (!b.destroyed && b.coroutines.Contains(c) && c.Ready) c.Step();
            Each(running, "LateUpdate");
            Each(running, "OnGUI");
            foreach (KeyValuePair<Object, double> d in destroys.ToList())
                if (d.Value <= time + 1e-6) { destroys.Remove(d); Remove(d.Key); }
            if (loading)
            {
                loading = false;
                foreach (GameObject o in objects.ToArray()) Remove(o);
            }
            ClearInput();
            time += FrameLength * Time.timeScale;
            unscaled += FrameLength;
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        /// <summary>Runs frames for this many seconds of real (unscaled) time.</summary>
        public static void Run(float seconds) { Frames((int)Math.Round(seconds / FrameLength)); }

        // Input for the next frame. Positions count from the bottom left of the screen, y up.

        public static void Key(KeyCode key) { Input.keysDown.Add(key); }

        /// <summary>Presses and releases a mouse button within the next frame.</summary>
        public static void Click(int button) { Input.down[button] = Input.up[button] = true; }

        /// <summary>A tap: mouse button 0 pressed and released at this point in the next frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.mouse = new Vector3(x, y, 0);
            Click(0);
        }

        public static void Hold(float x, float y)
        {
            Input.mouse = new Vector3(x, y, 0);
            if (!Input.held[0]) Input.down[0] = true;
            Input.held[0] = true;
        }

        public static void Release(float x, float y)
        {
            Input.mouse = new Vector3(x, y, 0);
            Input.held[0] = false;
            Input.up[0] = true;
        }

        /// <summary>A touch in the next frame; the first touch also moves mouse button 0, as on a phone.</summary>
        public static void Touch(int fingerId, TouchPhase phase, float x, float y)
        {
            Input.touchList = Input.touchList.Concat(new[] { new Touch { fingerId = fingerId, phase = phase, position = new Vector2(x, y) } }).ToArray();
            if (Input.touchList.Length > 1) return;
            if (phase == TouchPhase.Began) Hold(x, y);
            else if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled) Release(x, y);
            else Input.mouse = new Vector3(x, y, 0);
        }

        /// <summary>One finger moved from one point to another over three frames.</summary>
        public static void Swipe(float fromX, float fromY, float toX, float toY)
        {
            Touch(0, TouchPhase.Began, fromX, fromY);
            Frame();
            Touch(0, TouchPhase.Moved, (fromX + toX) / 2, (fromY + toY) / 2);
            Frame();
            Touch(0, TouchPhase.Ended, toX, toY);
            Frame();
        }

        /// <summary>Taps the middle of the button that the last frame drew with this text, and runs the frame.</summary>
        public static void TapButton(string text) { TapButton(drawn.LastOrDefault(i => i.kind == "Button" && i.text == text), text); }

        /// <summary>Taps the middle of the button that the last frame drew with this style, and runs the frame.</summary>
        public static void TapButton(GUIStyle style) { TapButton(drawn.LastOrDefault(i => i.kind == "Button" && i.style == style), "with that style"); }

        static void TapButton(Item button, string what)
        {
            if (button == null) throw new InvalidOperationException("The screen shows no button " + what);
            Tap(button.rect.center.x, Screen.height - button.rect.center.y);
            Frame();
        }

        // Contacts, reported as Unity's physics would: both objects' scripts hear of the other.

        public static void TriggerEnter(GameObject a, GameObject b) { Contact(a, b, "OnTriggerEnter", a.collider, b.collider); }
        public static void TriggerExit(GameObject a, GameObject b) { Contact(a, b, "OnTriggerExit", a.collider, b.collider); }

        public static void Collide(GameObject a, GameObject b)
        {
            Contact(a, b, "OnCollisionEnter", new Collision { collider = a.collider }, new Collision { collider = b.collider });
        }

        static void Contact(GameObject a, GameObject b, string message, object aSide, object bSide)
        {
            foreach (MonoBehaviour s in Scripts(a)) Send(s, message, bSide);
            foreach (MonoBehaviour s in Scripts(b)) Send(s, message, aSide);
        }

        static IEnumerable<MonoBehaviour> Scripts(GameObject o)
        {
            return o.activeInHierarchy ? o.components.OfType<MonoBehaviour>().ToList() : Enumerable.Empty<MonoBehaviour>();
        }

        internal static void RequestLevel(object level)
        {
            levels.Add(level);
            loading = true;
        }

        static bool Alive(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static void Each(List<MonoBehaviour> behaviours, string message)
        {
            foreach (MonoBehaviour b in behaviours)
                if (Alive(b)) Send(b, message, null);
        }

        /// <summary>The enabled behaviours on active objects: all, or those of one object and its children.</summary>
        internal static List<MonoBehaviour> Running(GameObject root)
        {
            IEnumerable<GameObject> scope = root == null ? objects : Tree(root);
            return scope.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(Alive).ToList();
        }

        static IEnumerable<GameObject> Tree(GameObject root)
        {
            return new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));
        }

        /// <summary>Calls a message method by name, whatever its access, with or without its parameter; an IEnumerator runs as a coroutine.</summary>
        internal static void Send(MonoBehaviour target, string message, object argument)
        {
            string key = target.GetType().FullName + "." + message;
            MethodInfo method;
            if (!messages.TryGetValue(key, out method))
            {
                for (Type t = target.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
                messages[key] = method;
            }
            if (method == null) return;
            object result;
            try
            {
                result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine) target.StartCoroutine(routine);
        }

        /// <summary>As Unity's serializer does, a script's public GUIStyle fields and arrays start non-null.</summary>
        internal static void Serialize(Component c)
        {
            if (!(c is MonoBehaviour) || c.GetType().Assembly == typeof(Host).Assembly) return;
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(c) != null) continue;
                if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
                else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            }
        }

        static void Remove(Object target)
        {
            if (target.destroyed) return;
            GameObject o = target as GameObject;
            if (o == null)
            {
                Component c = (Component)target;
                if (c is MonoBehaviour b && Alive(b)) b.Disabled(true);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            foreach (Transform child in o.transform.children.ToArray()) Remove(child.gameObject);
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>())
                if (Alive(b)) b.Disabled(true);
            foreach (Component c in o.components) c.destroyed = true;
            o.destroyed = true;
            o.transform.parent = null;
            objects.Remove(o);
        }

        static void ClearInput()
        {
            Input.keysDown.Clear();
            for (int i = 0; i < 3; i++) Input.down[i] = Input.up[i] = false;
            Input.touchList = new Touch[0];
        }
    }
}
