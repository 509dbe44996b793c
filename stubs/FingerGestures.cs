// Stand-in for the FingerGestures plugin (a third-party package that can't be had here): a small
// replacement written from the game's own calls. It follows each touch from Began to Ended and,
// when the finger moved far enough, raises OnFingerSwipe once.
using System.Collections.Generic;
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public enum SwipeDirection { Right, Left, Up, Down }

    public delegate void FingerSwipeEventHandler(int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity);

    public static event FingerSwipeEventHandler OnFingerSwipe;

    /// <summary>The shortest swipe, as a share of the screen's smaller side.</summary>
    public float minDistance = 0.1f;

    readonly Dictionary<int, KeyValuePair<Vector2, double>> starts = new Dictionary<int, KeyValuePair<Vector2, double>>();

    internal static void Clear() { OnFingerSwipe = null; }

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
                starts[touch.fingerId] = new KeyValuePair<Vector2, double>(touch.position, Host.unscaled);
            if (touch.phase != TouchPhase.Ended || !starts.ContainsKey(touch.fingerId)) continue;
            KeyValuePair<Vector2, double> start = starts[touch.fingerId];
            starts.Remove(touch.fingerId);
            Vector2 move = touch.position - start.Key;
            if (move.magnitude < minDistance * System.Math.Min(Screen.width, Screen.height) || OnFingerSwipe == null) continue;
            SwipeDirection direction = System.Math.Abs(move.x) > System.Math.Abs(move.y)
                ? (move.x > 0 ? SwipeDirection.Right : SwipeDirection.Left)
                : (move.y > 0 ? SwipeDirection.Up : SwipeDirection.Down);
            OnFingerSwipe(touch.fingerId, start.Key, direction, (float)(move.magnitude / (Host.unscaled - start.Value)));
        }
    }
}
