/*
 * Steps a menu camera between level views with horizontal swipes, keeping the current view in
 * SwipeCount. Update plays the Level12 clip once when the saved "PlayAnimation" flag is 1 and
 * moves to view 1. After that, left swipes step forward and save the levels reached, and right
 * swipes step back by playing clips in reverse.
 */
using UnityEngine;

public class Animation : MonoBehaviour
{

    public int SwipeCount;
    public int revanim;
    public int anim;
    public GameObject Lev5;
    public Animation()
    {
        revanim = -1;
        anim = 1;
    }
    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnEnable()
    {
        FingerGestures.OnFingerSwipe += new FingerGestures.FingerSwipeEventHandler(FingerGestures_OnFingerSwipe);
    }

    public virtual void OnDisable()
    {
        // Removing a newly made delegate still works because delegates with the same target and
        // method compare equal.
        FingerGestures.OnFingerSwipe -= new FingerGestures.FingerSwipeEventHandler(FingerGestures_OnFingerSwipe);
    }

    public virtual void FingerGestures_OnFingerSwipe(System.Int32 fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, System.Single velocity)
    {
        if (direction == FingerGestures.SwipeDirection.Right)
        {
            // The checks run in ascending order, so each decrement lands on a value already tested
            // and a swipe moves back only one view.
            if (SwipeCount == 1)
            {
                SwipeCount--;
                animation.Play("cameraanim");
            }
            if (SwipeCount == 2)
            {
                SwipeCount--;
                // A negative speed plays the clip backwards at a fifth of its normal rate.
                animation["Level34"].speed = -0.2f;
                animation.Play("Level34");
            }
            if (SwipeCount == 3)
            {
                SwipeCount--;
                animation["Level5"].speed = -0.2f;
                animation.Play("Level5");
            }
            Debug.Log(SwipeCount);
        }
        if (direction == FingerGestures.SwipeDirection.Left)
        {
            // The else if stops the increment from view 1 from also matching the view 2 check on
            // the same swipe.
            if (SwipeCount == 1)
            {
                SwipeCount++;
                animation["Level34"].speed = anim;
                animation.Play("Level34");
                PlayerPrefs.SetInt("Level34", 1);
            }
            else if (SwipeCount == 2)
            {
                SwipeCount++;
                animation["Level5"].speed = anim;
                animation.Play("Level5");
                Lev5.animation.Play();
            }
            Debug.Log(SwipeCount);
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("PlayAnimation") == 1)
        {
            animation.Play("Level12");
            SwipeCount++;
            PlayerPrefs.SetInt("PlayAnimation", 0); PlayerPrefs.SetInt("Level12", 1);
            Debug.Log(SwipeCount);
        }
    }
}
