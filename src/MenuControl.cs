/*
 * Runs a main menu and several flag-driven animation triggers, using PlayerPrefs as the state they
 * share with the rest of the game. MenuControl resets per-run keys when the menu starts. Then, on
 * each mouse release, it raycasts from the main camera and acts on the name of the object hit:
 * quitting, starting play, paging the help, picking a level or spawning credits. Level cubes after
 * the first are accepted only when the previous level's completion key is 1; otherwise LevCom
 * makes OnGUI show a warning. Each other class polls one key every frame, plays one clip when the
 * key reads 1, then writes 0 back.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MenuControl : MonoBehaviour
{
    public virtual void Start()
    {
        // Sets the game clock to normal speed, so a time scale left by another scene does not slow
        // or freeze the menu.
        Time.timeScale = 1f;
        // Levels 1 to 4 keep the completion the levels saved, so the checks for Cube2 to Cube5 in
        // Update pass only for levels that were played through.
        PlayerPrefs.SetInt("Level1_Completed", PlayerPrefs.GetInt("Level1_Completed"));
        PlayerPrefs.SetInt("Level2_Completed", PlayerPrefs.GetInt("Level2_Completed"));
        PlayerPrefs.SetInt("Level3_Completed", PlayerPrefs.GetInt("Level3_Completed"));
        PlayerPrefs.SetInt("Level4_Completed", PlayerPrefs.GetInt("Level4_Completed"));
        // The remaining keys are overwritten on every menu load, so this state does not carry over
        // from the last run: strikes go back to 3, lifes to 0, clue and found-key flags are
        // cleared, and Car3 is the only car flag left at 1.
        PlayerPrefs.SetInt("BowlingCompleted", 0);
        PlayerPrefs.SetInt("StrikesRem", 3);
        PlayerPrefs.SetInt("lifes", 0);
        PlayerPrefs.SetInt("Clue2Comp", 0);
        PlayerPrefs.SetInt("Clue3Completed", 0);
        PlayerPrefs.SetInt("foundkey", 0);
        PlayerPrefs.SetInt("foundkeycoll", 0);
        PlayerPrefs.SetInt("Clue3Visited", 0);
        PlayerPrefs.SetInt("Car0", 0);
        PlayerPrefs.SetInt("Car1", 0);
        PlayerPrefs.SetInt("Car2", 0);
        PlayerPrefs.SetInt("Car3", 1);
        PlayerPrefs.SetInt("Clue2Visited", 0);
    }

    /// <summary>
    /// Acts once per release of the left mouse button. Names are tested in a fixed chain, so the
    /// first match wins. A raycast miss, or an object whose name matches none, changes nothing and
    /// leaves LevCom as it was.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // ray and hit are fields, so hit keeps the last successful hit between frames; it is
            // read only inside this branch, after Raycast has filled it.
            if (Physics.Raycast(this.ray, out this.hit))
            {
                if (this.hit.transform.name == "Exit")
                {
                    // Each accepted button clears LevCom, which hides the "Complete Previous
                    // Level" label that OnGUI draws.
                    LevCom = false;
                    this.audio.PlayOneShot(this.buttons);
                    Application.Quit();
                }

                else
                {
                    if (this.hit.transform.name == "PlayButton")
                    {
                        LevCom = false;
                        // Setting HowCount to 0 closes any open help page, so OnGUI stops drawing
                        // it once play is pressed.
                        HowCount = 0;
                        // Time.time is in seconds since the game started; pressed, StartTime and
                        // the PlayAnimation key record the press for later use.
                        pressed = true;
                        StartTime = Time.time;
                        this.animation.Play("clicked");
                        this.audio.PlayOneShot(this.buttons);
                        PlayerPrefs.SetInt("PlayAnimation", 1);
                    }

                    else
                    {
                        if (this.hit.transform.name == "HowToPlay")
                        {
                            LevCom = false;
                            // Each tap opens or advances the help pages. 1, 2 and 3 are the valid
                            // pages; a tap on page 3 closes the help, as Next there does.
                            HowCount = (HowCount + 1) % 4;
                            this.audio.PlayOneShot(this.buttons);
                        }

                        else
                        {
                            if (this.hit.transform.name == "Cube1")
                            {
                                LevCom = false;
                                PlayerPrefs.SetInt("Cube1", 1);
                                this.audio.PlayOneShot(this.buttons);
                            }

                            else
                            {
                                if (this.hit.transform.name == "Cube2")
                                {
                                    // Cube2 is accepted only when Level1_Completed is 1, and Cube3
                                    // to Cube5 each check the completion key one number lower. A
                                    // locked cube plays no sound and sets LevCom, which stays true
                                    // until another accepted button clears it.
                                    if (PlayerPrefs.GetInt("Level1_Completed") == 1)
                                    {
                                        LevCom = false;
                                        PlayerPrefs.SetInt("Cube2", 1);
                                        this.audio.PlayOneShot(this.buttons);
                                    }

                                    else
                                    {
                                        LevCom = true;
                                    }

                                }

                                else
                                {
                                    if (this.hit.transform.name == "Cube3")
                                    {
                                        if (PlayerPrefs.GetInt("Level2_Completed") == 1)
                                        {
                                            LevCom = false;
                                            PlayerPrefs.SetInt("Cube3", 1);
                                            this.audio.PlayOneShot(this.buttons);
                                        }

                                        else
                                        {
                                            LevCom = true;
                                        }

                                    }

                                    else
                                    {
                                        if (this.hit.transform.name == "Cube4")
                                        {
                                            if (PlayerPrefs.GetInt("Level3_Completed") == 1)
                                            {
                                                LevCom = false;
                                                PlayerPrefs.SetInt("Cube4", 1);
                                                this.audio.PlayOneShot(this.buttons);
                                            }

                                            else
                                            {
                                                LevCom = true;
                                            }

                                        }

                                        else
                                        {
                                            if (this.hit.transform.name == "Cube5")
                                            {
                                                if (PlayerPrefs.GetInt("Level4_Completed") == 1)
                                                {
                                                    LevCom = false;
                                                    PlayerPrefs.SetInt("Cube5", 1);
                                                    this.audio.PlayOneShot(this.buttons);
                                                }

                                                else
                                                {
                                                    LevCom = true;
                                                }

                                            }

                                            else
                                            {
                                                // Cube6 opens an external page. Unlike the other
                                                // buttons it leaves LevCom untouched, so a warning
                                                // already on screen stays up.
                                                if (this.hit.transform.name == "Cube6")
                                                {
                                                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames");
                                                    this.audio.PlayOneShot(this.buttons);
                                                }

                                                else
                                                {
                                                    if (this.hit.transform.name == "Credits")
                                                    {
                                                        LevCom = false;
                                                        // Each tap spawns a new copy of the cred prefab at a
                                                        // fixed world position and schedules its destruction
                                                        // 5 seconds later. Quick repeated taps can therefore
                                                        // stack several copies for up to 5 seconds each.
                                                        Transform credits = (Transform)UnityEngine.Object.Instantiate(this.cred, new Vector3(1012.27f, 0.8313708f, 311.2401f), Quaternion.identity);
                                                        UnityEngine.Object.Destroy(credits.gameObject, 5f);
                                                        this.audio.PlayOneShot(this.buttons);
                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

        }

    }

    /// <summary>
    /// Every rectangle is a fraction of the current screen size, so the layout scales with
    /// resolution. For example, on 1280x720 the warning label sits at about (352, 571) and measures
    /// about 554 by 98 pixels.
    /// </summary>
    public virtual void OnGUI()
    {
        if (LevCom)
        {
            GUI.Label(new Rect(Screen.width / 3.64f, Screen.height / 1.26f, Screen.width / 2.31f, Screen.height / 7.37f), "Complete Previous Level", this.LevStyle);
        }

        // Each help page draws only while HowCount equals its number, 1 to 3; 0 draws none. Prev
        // on page 1 drops HowCount to 0, which closes the help.
        if (this.HowCount == 1)
        {
            GUI.Label(new Rect(Screen.width / 2.41f, Screen.height / 4.04f, Screen.width / 1.95f, Screen.height / 2.49f), "->Swipe Up, Down, Left, Right \n to control..! \n ->Tilt to move Left/Right", this.HowTPlay);
            // Prev and Next use Screen.width for both width and height, so they stay square; on a
            // 1280-wide screen each is about 190 pixels a side.
            if (GUI.Button(new Rect(Screen.width / 2.42f, Screen.height / 1.35f, Screen.width / 6.73f, Screen.width / 6.73f), string.Empty, this.Prev))
            {
                this.HowCount--;
                this.audio.PlayOneShot(this.buttons);
            }
            if (GUI.Button(new Rect(Screen.width / 1.28f, Screen.height / 1.35f, Screen.width / 6.73f, Screen.width / 6.73f), string.Empty, this.Next))
            {
                this.HowCount++;
                this.audio.PlayOneShot(this.buttons);
            }
        }

        // These page checks are separate ifs, not else-ifs, so a Next press on page 1 lets page 2
        // draw in the same pass.
        if (this.HowCount == 2)
        {
            GUI.Label(new Rect(Screen.width / 2.41f, Screen.height / 4.04f, Screen.width / 1.95f, Screen.height / 2.49f), "->Find the way out of prison\n to home after 5 levels", this.HowTPlay);
            if (GUI.Button(new Rect(Screen.width / 2.42f, Screen.height / 1.35f, Screen.width / 6.73f, Screen.width / 6.73f), string.Empty, this.Prev))
            {
                this.HowCount--;
                this.audio.PlayOneShot(this.buttons);
            }
            if (GUI.Button(new Rect(Screen.width / 1.28f, Screen.height / 1.35f, Screen.width / 6.73f, Screen.width / 6.73f), string.Empty, this.Next))
            {
                this.HowCount++;
                this.audio.PlayOneShot(this.buttons);
            }
        }

        if (this.HowCount == 3)
        {
            GUI.Label(new Rect(Screen.width / 2.41f, Screen.height / 4.04f, Screen.width / 1.95f, Screen.height / 2.49f), "->Find the way to door\n in first three levels\n", this.HowTPlay);
            if (GUI.Button(new Rect(Screen.width / 2.42f, Screen.height / 1.35f, Screen.width / 6.73f, Screen.width / 6.73f), string.Empty, this.Prev))
            {
                this.HowCount--;
                this.audio.PlayOneShot(this.buttons);
            }
            if (GUI.Button(new Rect(Screen.width / 1.28f, Screen.height / 1.35f, Screen.width / 6.73f, Screen.width / 6.73f), string.Empty, this.Next))
            {
                // Next on the last page wraps to 0 rather than 4, matching the modulo used for the
                // HowToPlay tap in Update.
                this.HowCount = 0;
                this.audio.PlayOneShot(this.buttons);
            }
        }
    }

    public virtual void Main()
    {
    }

    private Ray ray;
    public AudioClip buttons;
    /// <summary>
    /// True while OnGUI should show the "Complete Previous Level" warning; only a tap on a locked
    /// level cube sets it.
    /// </summary>
    public bool LevCom;
    public Touch touch;
    private RaycastHit hit;
    public GUIStyle HowTPlay;
    public GUIStyle Prev;
    public GUIStyle Next;
    public GUIStyle LevStyle;
    public bool isplaying;
    public float StartTime;
    public float EndTime;
    public bool pressed;
    public bool HTPPressed;
    public float x;
    public float y;
    public float wid;
    public float hei;
    /// <summary>
    /// Prefab spawned by the Credits button and destroyed 5 seconds after each spawn.
    /// </summary>
    public Transform cred;
    /// <summary>
    /// Help page shown by OnGUI: 0 for none, 1 to 3 for a page. Update and OnGUI both change it,
    /// and their steps keep it within 0 to 3 when it starts there.
    /// </summary>
    public int HowCount;
}

[Serializable]
public class ObsAnima1 : MonoBehaviour
{
    public virtual void Start()
    {
        // Sets the playback rate of the obsanima1 clip once; 1 is normal speed.
        this.animation["obsanima1"].speed = 1f;
    }

    public virtual void Update()
    {
        // Polled every frame. CanPlay is typed object, so the int read here is boxed, and it is
        // compared with 1 through the Boo runtime equality helper, since == on object would
        // compare references.
        this.CanPlay = PlayerPrefs.GetInt("PlayAnim1");
        if (RuntimeServices.EqualityOperator(this.CanPlay, 1))
        {
            this.animation.Play("obsanima1");
            // Writing 0 right after Play makes this a one-shot trigger: the clip starts once each
            // time the key is set to 1, instead of restarting every frame.
            PlayerPrefs.SetInt("PlayAnim1", 0);
        }

    }

    public virtual void Main()
    {
    }

    public object CanPlay;
}

[Serializable]
public class ObsAnima2 : MonoBehaviour
{
    public virtual void Start()
    {
        // 1.5 plays the clip at one and a half times normal speed, so a 2-second clip finishes in
        // about 1.33 seconds.
        this.animation["obsanima2"].speed = 1.5f;
    }

    public virtual void Update()
    {
        // Same read, play and clear trigger as ObsAnima1, keyed on PlayAnim2.
        this.CanPlay = PlayerPrefs.GetInt("PlayAnim2");
        if (RuntimeServices.EqualityOperator(this.CanPlay, 1))
        {
            this.animation.Play("obsanima2");
            PlayerPrefs.SetInt("PlayAnim2", 0);
        }

    }

    public virtual void Main()
    {
    }

    public object CanPlay;
}

[Serializable]
public class ObsAnima3 : MonoBehaviour
{
    public virtual void Start()
    {
        this.animation["obsanima3"].speed = 1f;
    }

    public virtual void Update()
    {
        // Same one-shot trigger, keyed on PlayAnim3.
        this.CanPlay = PlayerPrefs.GetInt("PlayAnim3");
        if (RuntimeServices.EqualityOperator(this.CanPlay, 1))
        {
            this.animation.Play("obsanima3");
            PlayerPrefs.SetInt("PlayAnim3", 0);
        }

    }

    public virtual void Main()
    {
    }

    public object CanPlay;
}

[Serializable]
public class ObsAnima4 : MonoBehaviour
{
    public virtual void Start()
    {
        this.animation["obsanima4"].speed = 1f;
    }

    public virtual void Update()
    {
        // Same one-shot trigger, keyed on PlayAnim4.
        this.CanPlay = PlayerPrefs.GetInt("PlayAnim4");
        if (RuntimeServices.EqualityOperator(this.CanPlay, 1))
        {
            this.animation.Play("obsanima4");
            PlayerPrefs.SetInt("PlayAnim4", 0);
        }

    }

    public virtual void Main()
    {
    }

    public object CanPlay;
}

[Serializable]
public class PlayAnim : MonoBehaviour
{
    public virtual void Start()
    {
        // Speed 2 plays door1open at double rate, so a 3-second clip takes 1.5 seconds.
        this.animation["door1open"].speed = 2f;
    }

    public virtual void Update()
    {
        // Same read, play and clear pattern as the ObsAnima classes, keyed on 1keyfound; clearing
        // the key keeps the clip from restarting every frame.
        this.IsKeyFound = PlayerPrefs.GetInt("1keyfound");
        if (RuntimeServices.EqualityOperator(this.IsKeyFound, 1))
        {
            this.animation.Play("door1open");
            PlayerPrefs.SetInt("1keyfound", 0);
        }

    }

    public virtual void Main()
    {
    }

    public object IsKeyFound;
}

[Serializable]
public class PlayAnim2 : MonoBehaviour
{
    public virtual void Start()
    {
        this.animation["door1open"].speed = 2f;
    }

    public virtual void Update()
    {
        // Plays the same door1open clip as PlayAnim but is triggered by 2keyfound, so the two
        // components respond to separate keys.
        this.IsKeyFound = PlayerPrefs.GetInt("2keyfound");
        if (RuntimeServices.EqualityOperator(this.IsKeyFound, 1))
        {
            this.animation.Play("door1open");
            PlayerPrefs.SetInt("2keyfound", 0);
        }

    }

    public virtual void Main()
    {
    }

    public object IsKeyFound;
}

[Serializable]
public class PlayAnim3 : MonoBehaviour
{
    public virtual void Start()
    {
        this.animation["finaldooropen"].speed = 1f;
    }

    public virtual void Update()
    {
        // Same one-shot pattern, playing finaldooropen at normal speed when 3keyfound reads 1.
        this.IsKeyFound = PlayerPrefs.GetInt("3keyfound");
        if (RuntimeServices.EqualityOperator(this.IsKeyFound, 1))
        {
            this.animation.Play("finaldooropen");
            PlayerPrefs.SetInt("3keyfound", 0);
        }

    }

    public virtual void Main()
    {
    }

    public object IsKeyFound;
}
