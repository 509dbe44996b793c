/*
 * Drives the same level-view stepping as swipe input, but from on-screen Prev and Next buttons.
 * OnGUI only raises CanRight or CanLeft when a button is clicked. The next Update consumes the
 * flag, clears it and moves SwipeCount by one view. Going forward plays clips; going back from
 * views 2 and 3 snaps the transform straight to fixed coordinates. Update also reads the saved
 * "PlayAnimation" flag to enter view 1.
 */
using UnityEngine;

public class Animation_MenuSelect : MonoBehaviour
{

    public int SwipeCount;
    public int revanim;
    public int anim;
    public GameObject Lev5;
    public GameObject Lev6;
    public AudioClip BtnClk;
    public GUIStyle Next;
    public GUIStyle Prev;
    public bool CanRight;
    public bool CanLeft;
    public float x;
    public float y;
    public float wid;
    public Animation_MenuSelect()
    {
        revanim = -1;
        anim = 1;
    }
    // Use this for initialization
    public virtual void Start()
    {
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
        if (CanRight == true)
        {

            CanRight = false;
            // As with swipes, the ascending order keeps a decrement from matching a later check,
            // so one click moves back one view.
            if (SwipeCount == 1)
            {
                SwipeCount--;
                animation.Play("cameraanim");
            }
            if (SwipeCount == 2)
            {
                SwipeCount--;
                // The three assignments together set the whole position to these coordinates.
                transform.position = new Vector3(1016.024f, transform.position.y, transform.position.z);
                transform.position = new Vector3(transform.position.x, 0.7837214f, transform.position.z);
                transform.position = new Vector3(transform.position.x, transform.position.y, 307.999f);
            }
            if (SwipeCount == 3)
            {
                SwipeCount--;
                transform.position = new Vector3(1019.636f, transform.position.y, transform.position.z);
                transform.position = new Vector3(transform.position.x, 0.5906987f, transform.position.z);
                transform.position = new Vector3(transform.position.x, transform.position.y, 308.3253f);
            }
            Debug.Log(SwipeCount);
        }
        if (CanLeft == true)
        {
            CanLeft = false;
            if (SwipeCount == 1)
            {
                SwipeCount++;
                animation["Level34"].speed = anim;
                animation.Play("Level34");
                PlayerPrefs.SetInt("Level34", 1);
                Debug.Log(SwipeCount);
            }
            else
            {
                // Nesting under else keeps the increment from view 1 from also matching this check
                // on the same click.
                if (SwipeCount == 2)
                {
                    SwipeCount++;
                    animation["Level5"].speed = anim;
                    animation.Play("Level5");
                    Lev5.animation.Play();
                    Lev6.animation.Play();
                    Debug.Log(SwipeCount);
                }
            }
        }

    }
    public virtual void OnGUI()
    {

        // Prev is drawn for views 1 to 3 and Next for views 1 and 2, matching the views Update can
        // move from. Both buttons are squares Screen.width/6.73 wide; on a 1280x720 screen Prev
        // sits at about (64, 533) with a side of about 190.
        if (SwipeCount == 1 || SwipeCount == 2 || SwipeCount == 3)
            if (GUI.Button(new Rect(Screen.width / 20.07f, Screen.height / 1.35f, Screen.width / 6.73f, Screen.width / 6.73f), " ", Prev) && !CanRight)
            {

                // A click made while a request is still pending is ignored, with no sound, because
                // the flag test follows the button call.
                CanRight = true;
                audio.PlayOneShot(BtnClk);
            }
        if (SwipeCount == 1 || SwipeCount == 2)
            if (GUI.Button(new Rect(Screen.width / 1.28f, Screen.height / 1.35f, Screen.width / 6.73f, Screen.width / 6.73f), " ", Next) && !CanLeft)
            {
                CanLeft = true;
                audio.PlayOneShot(BtnClk);
            }

    }
}
