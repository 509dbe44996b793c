using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MenuControl : MonoBehaviour
{
    public virtual void Start()
    {
        // Restores normal time flow on entering the menu, since a scene left paused at timeScale 0
        // would otherwise keep the menu frozen.
        Time.timeScale = (float)1;
        int _tmp0 = PlayerPrefs.GetInt("Level1_Completed");
        // Levels 1 to 4 keep the completion the levels saved, so the checks for Cube2 to Cube5 in
        // Update pass only for levels that were played through.
        PlayerPrefs.SetInt("Level1_Completed", _tmp0);
        int _tmp1 = PlayerPrefs.GetInt("Level2_Completed");
        PlayerPrefs.SetInt("Level2_Completed", _tmp1);
        int _tmp2 = PlayerPrefs.GetInt("Level3_Completed");
        PlayerPrefs.SetInt("Level3_Completed", _tmp2);
        int _tmp3 = PlayerPrefs.GetInt("Level4_Completed");
        PlayerPrefs.SetInt("Level4_Completed", _tmp3);
        int _tmp4 = (int)0;
        // The remaining keys reset per-run progress on every launch. Scripts in the levels read
        // these flags, so they start each session from these values.
        PlayerPrefs.SetInt("BowlingCompleted", _tmp4);
        int _tmp5 = (int)3;
        // Three strikes are granted again on every launch.
        PlayerPrefs.SetInt("StrikesRem", _tmp5);
        int _tmp6 = (int)0;
        PlayerPrefs.SetInt("lifes", _tmp6);
        int _tmp7 = (int)0;
        PlayerPrefs.SetInt("Clue2Comp", _tmp7);
        int _tmp8 = (int)0;
        PlayerPrefs.SetInt("Clue3Completed", _tmp8);
        int _tmp9 = (int)0;
        PlayerPrefs.SetInt("foundkey", _tmp9);
        int _tmp10 = (int)0;
        PlayerPrefs.SetInt("foundkeycoll", _tmp10);
        int _tmp11 = (int)0;
        PlayerPrefs.SetInt("Clue3Visited", _tmp11);
        int _tmp12 = (int)0;
        PlayerPrefs.SetInt("Car0", _tmp12);
        int _tmp13 = (int)0;
        PlayerPrefs.SetInt("Car1", _tmp13);
        int _tmp14 = (int)0;
        PlayerPrefs.SetInt("Car2", _tmp14);
        int _tmp15 = (int)1;
        // Car3 alone starts at 1 while Car0 to Car2 start at 0.
        PlayerPrefs.SetInt("Car3", _tmp15);
        int _tmp16 = (int)0;
        PlayerPrefs.SetInt("Clue2Visited", _tmp16);
    }

    public virtual void Update()
    {
        // This fires on release, not press, so one tap triggers exactly one action. On mobile,
        // Unity reports the first touch as mouse button 0.
        if (Input.GetMouseButtonUp(0))
        {
            this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only the nearest collider under the tap is considered, and it is matched by exact
            // GameObject name. Renaming a menu object in the scene silently disables its button.
            if (Physics.Raycast(this.ray, out this.hit))
            {
                if (this.hit.transform.name == "Exit")
                {
                    // Every handled button except Cube6 clears LevCom, which hides the "Complete
                    // Previous Level" label that a locked cube may have raised.
                    LevCom = (bool)false;
                    AudioSource _tmp17 = this.audio;
                    AudioClip buttons_18 = this.buttons;
                    _tmp17.PlayOneShot(buttons_18);
                    // The click sound starts just before Quit, so it may be cut short.
                    Application.Quit();
                }

                else
                {
                    if (this.hit.transform.name == "PlayButton")
                    {
                        LevCom = (bool)false;
                        int _tmp19 = (int)0;
                        // Starting play closes any open help page by setting the page counter back
                        // to 0.
                        HowCount = _tmp19;
                        pressed = true;
                        float _tmp20 = Time.time;
                        StartTime = _tmp20;
                        this.animation.Play("clicked");
                        AudioSource _tmp22 = this.audio;
                        AudioClip buttons_23 = this.buttons;
                        _tmp22.PlayOneShot(buttons_23);
                        // This is a one-shot flag for some other script to pick up; this class
                        // never reads it.
                        PlayerPrefs.SetInt("PlayAnimation", 1);
                    }

                    else
                    {
                        if (this.hit.transform.name == "HowToPlay")
                        {
                            LevCom = (bool)false;
                            int _tmp24 = HowCount;
                            // Each tap opens or advances the help pages. 1, 2 and 3 are the valid
                            // pages; a tap on page 3 closes the help, as Next there does.
                            HowCount = ++_tmp24 % 4;
                            AudioSource _tmp25 = this.audio;
                            AudioClip buttons_26 = this.buttons;
                            _tmp25.PlayOneShot(buttons_26);
                        }

                        else
                        {
                            if (this.hit.transform.name == "Cube1")
                            {
                                LevCom = (bool)false;
                                int _tmp27 = (int)1;
                                // Marks which level cube was chosen. Cube1 has no prerequisite and
                                // is never locked.
                                PlayerPrefs.SetInt("Cube1", _tmp27);
                                AudioSource _tmp28 = this.audio;
                                AudioClip buttons_29 = this.buttons;
                                _tmp28.PlayOneShot(buttons_29);
                            }

                            else
                            {
                                if (this.hit.transform.name == "Cube2")
                                {
                                    // Each cube N is unlocked by Level(N-1)_Completed being
                                    // exactly 1. Any other value, including the 0 default for a
                                    // missing key, keeps it locked.
                                    int _tmp30 = PlayerPrefs.GetInt("Level1_Completed");
                                    if (_tmp30 == 1)
                                    {
                                        LevCom = (bool)false;
                                        int _tmp31 = (int)1;
                                        PlayerPrefs.SetInt("Cube2", _tmp31);
                                        AudioSource _tmp32 = this.audio;
                                        AudioClip buttons_33 = this.buttons;
                                        _tmp32.PlayOneShot(buttons_33);
                                    }

                                    else
                                    {
                                        // A locked tap plays no sound and stores no Cube flag. The
                                        // warning stays on screen until another button clears
                                        // LevCom.
                                        LevCom = true;
                                    }

                                }

                                else
                                {
                                    if (this.hit.transform.name == "Cube3")
                                    {
                                        int _tmp34 = PlayerPrefs.GetInt("Level2_Completed");
                                        if (_tmp34 == 1)
                                        {
                                            LevCom = (bool)false;
                                            int _tmp35 = (int)1;
                                            PlayerPrefs.SetInt("Cube3", _tmp35);
                                            AudioSource _tmp36 = this.audio;
                                            AudioClip buttons_37 = this.buttons;
                                            _tmp36.PlayOneShot(buttons_37);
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
                                            int _tmp38 = PlayerPrefs.GetInt("Level3_Completed");
                                            if (_tmp38 == 1)
                                            {
                                                LevCom = (bool)false;
                                                int _tmp39 = (int)1;
                                                PlayerPrefs.SetInt("Cube4", _tmp39);
                                                AudioSource _tmp40 = this.audio;
                                                AudioClip buttons_41 = this.buttons;
                                                _tmp40.PlayOneShot(buttons_41);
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
                                                int _tmp42 = PlayerPrefs.GetInt("Level4_Completed");
                                                if (_tmp42 == 1)
                                                {
                                                    LevCom = (bool)false;
                                                    int _tmp43 = (int)1;
                                                    PlayerPrefs.SetInt("Cube5", _tmp43);
                                                    AudioSource _tmp44 = this.audio;
                                                    AudioClip buttons_45 = this.buttons;
                                                    _tmp44.PlayOneShot(buttons_45);
                                                }

                                                else
                                                {
                                                    LevCom = true;
                                                }

                                            }

                                            else
                                            {
                                                if (this.hit.transform.name == "Cube6")
                                                {
                                                    // This opens the store page outside the app. LevCom
                                                    // is not cleared here, so a warning that is showing
                                                    // stays visible.
                                                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames");
                                                    AudioSource _tmp46 = this.audio;
                                                    AudioClip buttons_47 = this.buttons;
                                                    _tmp46.PlayOneShot(buttons_47);
                                                }

                                                else
                                                {
                                                    if (this.hit.transform.name == "Credits")
                                                    {
                                                        LevCom = (bool)false;
                                                        // The credits prefab is spawned at a fixed world
                                                        // position, so it only shows if the menu camera
                                                        // looks at that spot.
                                                        Transform _tmp48 = (Transform)UnityEngine.Object.Instantiate(this.cred, new Vector3((float)1012.27, (float)0.8313708, (float)311.2401), Quaternion.identity);
                                                        TimeSpan _tmp49 = TimeSpan.FromSeconds(5);
                                                        TimeSpan _tmp50 = _tmp49;
                                                        // Each tap spawns a separate copy, and each copy
                                                        // removes itself 5 seconds after it was created.
                                                        UnityEngine.Object.Destroy((UnityEngine.Object)_tmp48.gameObject, (float)_tmp50.TotalSeconds);
                                                        AudioSource _tmp51 = this.audio;
                                                        AudioClip buttons_52 = this.buttons;
                                                        _tmp51.PlayOneShot(buttons_52);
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
    /// All rects are fractions of the screen size, so the layout scales with resolution. For
    /// example, on a 1920-wide screen the warning's x is 1920/3.64 ≈ 527 px.
    /// </summary>
    public virtual void OnGUI()
    {
        if ((bool)LevCom)
        {
            // This stays visible on every frame while LevCom is true.
            GUI.Label(new Rect(Screen.width / (float)3.64, Screen.height / (float)1.26, Screen.width / (float)2.31, Screen.height / (float)7.37), "Complete Previous Level", this.LevStyle);
        }

        if (this.HowCount == 1)
        {
            GUI.Label(new Rect(Screen.width / (float)2.41, Screen.height / (float)4.04, Screen.width / (float)1.95, Screen.height / (float)2.49), "->Swipe Up, Down, Left, Right \n to control..! \n ->Tilt to move Left/Right", this.HowTPlay);
            // Button height also uses Screen.width, so the Prev and Next buttons stay square
            // (1920/6.73 ≈ 285 px each side).
            if (GUI.Button(new Rect(Screen.width / (float)2.42, Screen.height / (float)1.35, Screen.width / (float)6.73, Screen.width / (float)6.73), string.Empty, this.Prev))
            {
                // Prev on page 1 brings the count to 0, which closes the help.
                this.HowCount--;
                this.audio.PlayOneShot(this.buttons);
            }
            if (GUI.Button(new Rect(Screen.width / (float)1.28, Screen.height / (float)1.35, Screen.width / (float)6.73, Screen.width / (float)6.73), string.Empty, this.Next))
            {
                this.HowCount++;
                this.audio.PlayOneShot(this.buttons);
            }
        }

        // These are separate ifs, not else-ifs. A Next click on page 1 raises the count to 2, and
        // the page 2 block then draws in the same OnGUI pass.
        if (this.HowCount == 2)
        {
            GUI.Label(new Rect(Screen.width / (float)2.41, Screen.height / (float)4.04, Screen.width / (float)1.95, Screen.height / (float)2.49), "->Find the way out of prison\n to home after 5 levels", this.HowTPlay);
            if (GUI.Button(new Rect(Screen.width / (float)2.42, Screen.height / (float)1.35, Screen.width / (float)6.73, Screen.width / (float)6.73), string.Empty, this.Prev))
            {
                this.HowCount--;
                this.audio.PlayOneShot(this.buttons);
            }
            if (GUI.Button(new Rect(Screen.width / (float)1.28, Screen.height / (float)1.35, Screen.width / (float)6.73, Screen.width / (float)6.73), string.Empty, this.Next))
            {
                this.HowCount++;
                this.audio.PlayOneShot(this.buttons);
            }
        }

        if (this.HowCount == 3)
        {
            GUI.Label(new Rect(Screen.width / (float)2.41, Screen.height / (float)4.04, Screen.width / (float)1.95, Screen.height / (float)2.49), "->Find the way to door\n in first three levels\n", this.HowTPlay);
            if (GUI.Button(new Rect(Screen.width / (float)2.42, Screen.height / (float)1.35, Screen.width / (float)6.73, Screen.width / (float)6.73), string.Empty, this.Prev))
            {
                this.HowCount--;
                this.audio.PlayOneShot(this.buttons);
            }
            if (GUI.Button(new Rect(Screen.width / (float)1.28, Screen.height / (float)1.35, Screen.width / (float)6.73, Screen.width / (float)6.73), string.Empty, this.Next))
            {
                // Next on the last page closes the help instead of going to page 4.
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
    public Transform cred;
    public int HowCount;
}

/// <summary>
/// Polls a PlayerPrefs flag every frame and plays the obstacle animation once each time the flag is
/// set to 1.
/// </summary>
[Serializable]
public class ObsAnima1 : MonoBehaviour
{
    public virtual void Start()
    {
        // The playback speed is fixed once here; animation.Play later uses this state's speed.
        this.animation["obsanima1"].speed = (float)1;
    }

    public virtual void Update()
    {
        // GetInt returns 0 for a missing key, so the animation stays idle until another script
        // writes 1.
        object _tmp0 = PlayerPrefs.GetInt("PlayAnim1");
        this.CanPlay = _tmp0;
        // CanPlay holds a boxed int, so Boo's runtime equality is used for comparing by value with
        // 1.
        if (RuntimeServices.EqualityOperator(this.CanPlay, 1))
        {
            this.animation.Play("obsanima1");
            int _tmp1 = (int)0;
            // The flag is reset right after playing so that the animation is not restarted on the
            // next frame. Setting it to 1 again replays it.
            PlayerPrefs.SetInt("PlayAnim1", _tmp1);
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
        // This obstacle runs at 1.5x, faster than the other three.
        this.animation["obsanima2"].speed = (float)1.5;
    }

    public virtual void Update()
    {
        object _tmp0 = PlayerPrefs.GetInt("PlayAnim2");
        this.CanPlay = _tmp0;
        if (RuntimeServices.EqualityOperator(this.CanPlay, 1))
        {
            this.animation.Play("obsanima2");
            int _tmp1 = (int)0;
            PlayerPrefs.SetInt("PlayAnim2", _tmp1);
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
        this.animation["obsanima3"].speed = (float)1;
    }

    public virtual void Update()
    {
        object _tmp0 = PlayerPrefs.GetInt("PlayAnim3");
        this.CanPlay = _tmp0;
        if (RuntimeServices.EqualityOperator(this.CanPlay, 1))
        {
            this.animation.Play("obsanima3");
            int _tmp1 = (int)0;
            PlayerPrefs.SetInt("PlayAnim3", _tmp1);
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
        this.animation["obsanima4"].speed = (float)1;
    }

    public virtual void Update()
    {
        object _tmp0 = PlayerPrefs.GetInt("PlayAnim4");
        this.CanPlay = _tmp0;
        if (RuntimeServices.EqualityOperator(this.CanPlay, 1))
        {
            this.animation.Play("obsanima4");
            int _tmp1 = (int)0;
            PlayerPrefs.SetInt("PlayAnim4", _tmp1);
        }

    }

    public virtual void Main()
    {
    }

    public object CanPlay;
}

/// <summary>
/// A door opens once when 1keyfound is 1, and the flag is then cleared so it does not retrigger.
/// </summary>
[Serializable]
public class PlayAnim : MonoBehaviour
{
    public virtual void Start()
    {
        // At double speed, the door animation finishes in half its authored length.
        this.animation["door1open"].speed = (float)2;
    }

    public virtual void Update()
    {
        object _tmp0 = PlayerPrefs.GetInt("1keyfound");
        this.IsKeyFound = _tmp0;
        if (RuntimeServices.EqualityOperator(this.IsKeyFound, 1))
        {
            this.animation.Play("door1open");
            int _tmp1 = (int)0;
            PlayerPrefs.SetInt("1keyfound", _tmp1);
        }

    }

    public virtual void Main()
    {
    }

    public object IsKeyFound;
}

/// <summary>
/// This uses the same door1open clip as PlayAnim but is driven by its own key, 2keyfound.
/// </summary>
[Serializable]
public class PlayAnim2 : MonoBehaviour
{
    public virtual void Start()
    {
        this.animation["door1open"].speed = (float)2;
    }

    public virtual void Update()
    {
        object _tmp0 = PlayerPrefs.GetInt("2keyfound");
        this.IsKeyFound = _tmp0;
        if (RuntimeServices.EqualityOperator(this.IsKeyFound, 1))
        {
            this.animation.Play("door1open");
            int _tmp1 = (int)0;
            PlayerPrefs.SetInt("2keyfound", _tmp1);
        }

    }

    public virtual void Main()
    {
    }

    public object IsKeyFound;
}

/// <summary>
/// The final door is driven by 3keyfound and plays its clip at normal speed.
/// </summary>
[Serializable]
public class PlayAnim3 : MonoBehaviour
{
    public virtual void Start()
    {
        this.animation["finaldooropen"].speed = (float)1;
    }

    public virtual void Update()
    {
        object _tmp0 = PlayerPrefs.GetInt("3keyfound");
        this.IsKeyFound = _tmp0;
        if (RuntimeServices.EqualityOperator(this.IsKeyFound, 1))
        {
            // The flag is reset after Play, so each write of 1 opens the door once.
            this.animation.Play("finaldooropen");
            int _tmp1 = (int)0;
            PlayerPrefs.SetInt("3keyfound", _tmp1);
        }

    }

    public virtual void Main()
    {
    }

    public object IsKeyFound;
}
