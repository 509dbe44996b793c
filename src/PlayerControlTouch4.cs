/*
 * Drives the player in an endless-runner style level: touch swipes and device tilt steer a
 * rigidbody that a constant force pushes along one world axis at a time. The swipe handler only
 * sets Can* request flags, after time-based debouncing. Update consumes those flags against the
 * current travel direction to jump, slide or turn 90 degrees, and clamps speed. Deaths (water,
 * wall, stalling after a checkpoint) play a collapse, store the life counter in PlayerPrefs and
 * reload the level. OnGUI freezes or resumes the game through Time.timeScale and shows lives, the
 * intro text and the pause, play, GO and menu buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PlayerControlTouch4 : MonoBehaviour
{

    /// <summary>
    /// Attempt number for this run: the saved "lifes" value plus one, so 1, 2 or 3 here. A value of
    /// 4 or more sends the player back to the main menu.
    /// </summary>
    public int lifecount;
    /// <summary>
    /// Remaining lives shown on screen, recomputed every OnGUI as 4 minus lifecount.
    /// </summary>
    public int lives;

    public GUIStyle style;
    /// <summary>
    /// True only on the first attempt, until GO or play is pressed; shows the level goal text.
    /// </summary>
    public bool LevelIntro;
    public GUIStyle LevIn;

    public AudioClip JumpSound;
    public AudioClip DieSound;
    public AudioClip ButtonSound;

    public GUIStyle pause;
    public GUIStyle play;
    public GUIStyle menu;
    public GUIStyle button;

    /// <summary>
    /// The pause and play buttons share one screen rect, and these two flags select which one is
    /// drawn.
    /// </summary>
    public bool PlayButton;
    public bool PauseButton;


    public float maxspeed = 7;
    /// <summary>
    /// Magnitude of the constant force; a turn moves it onto the new axis with the new sign.
    /// </summary>
    public float minforce;
    /// <summary>
    /// Scratch value that carries the old axis speed over to the new axis during a turn.
    /// </summary>
    public float minvelocity;
    /// <summary>
    /// Gates every jump branch in Update; Start sets it to true.
    /// </summary>
    public bool jumpable;
    public bool canslide;
    /// <summary>
    /// Set by passing through the "scoreset" trigger; arms the stall check in collapsing.
    /// </summary>
    public bool fallcheck;
    public bool fallcheck1;
    public bool fallcheck2;
    public float maxtime = 1.5f;

    public bool showgameover;
    public bool enablelife2;
    public bool enablelife1;
    public bool enablelife3;
    public bool EnableMenuButton;

    /// <summary>
    /// Set when the player collides with an object named "Cube"; the WallHit coroutine consumes it.
    /// </summary>
    public bool Wallhit;

    /// <summary>
    /// Request flags set by the swipe handler. Update clears each one when it acts, so one swipe
    /// leads to one action.
    /// </summary>
    public bool CanUp;
    public bool CanDown;
    public bool CanLeft;
    public bool CanRight;
    /// <summary>
    /// Time stamps of the current and the last accepted swipe for each direction, used for
    /// debouncing. PreTimeD also drives the slide collider timing.
    /// </summary>
    public float CurrTimeR;
    public float PreTimeR;
    public float CurrTimeL;
    public float PreTimeL;
    public float CurrTimeU;
    public float PreTimeU;
    public float CurrTimeD;
    public float PreTimeD;
    public float diff;
    public float DownDiff;
    /// <summary>
    /// Copy of Time.time, refreshed each frame once Time.time passes 1, compared with PreTimeD in
    /// Sliding.
    /// </summary>
    public float SlideTimeNow = 1;

    /// <summary>
    /// True when an up swipe comes within 1 second of the last down swipe; jump then queues behind
    /// the slide animation.
    /// </summary>
    public bool JumpAnim;
    public int jumpSpeed;
    public bool fallen;
    public int speed = 10;
    /// <summary>
    /// Records the axis speed at the moment a slide starts.
    /// </summary>
    public float beforespeed;

    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keeps a disabled or destroyed player
        // from still receiving swipe events.
        FingerGestures.OnFingerSwipe += FingerGestures_OnFingerSwipe;
    }
    void OnDisable()
    {
        FingerGestures.OnFingerSwipe -= FingerGestures_OnFingerSwipe;
    }

    /// <summary>
    /// Each named trigger is destroyed after it fires, so the checkpoint and water triggers act
    /// only once.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.collider.name == "scoreset")
        {
            fallcheck = true;
            Destroy(col.gameObject);
        }

        if (col.collider.name == "FellInWater")
        {
            fallen = true;
            Destroy(col.gameObject);
        }

        if (col.collider.name == "Level4End")
        {
            // Marks the level as completed before the next scene loads.
            PlayerPrefs.SetInt("Level4_Completed", 1);
            Application.LoadLevel("Level5");
        }
    }
    void OnCollisionEnter(Collision col)
    {
        if (col.collider.name == "Cube")
        {
            Wallhit = true;
            Debug.Log("hit");
        }
    }

    /// <summary>
    /// The scene is reloaded after every death, so Start runs once per attempt and rebuilds the
    /// whole state from the saved counter. Example: first entry, stored 0, so lifecount is 1 and 3
    /// lives are shown. After one death 1 is stored, so the next attempt is 2.
    /// </summary>
    void Start()
    {
        lifecount = PlayerPrefs.GetInt("lifes");
        lifecount++;


        // The game starts frozen. Physics and the scaled Time.time stay still until a GO or play
        // button sets timeScale back to 1.
        Time.timeScale = 0;

        Debug.Log("time " + Time.timeScale);

        EnableMenuButton = false;

        // All three attempts are used up: reset the saved counter and leave to the main menu.
        if (lifecount > 3)
        {
            showgameover = false;
            PlayerPrefs.SetInt("lifes", 0);
            Application.LoadLevel("MainMenu");
        }
        else
        {
            if (lifecount == 1)
            {
                LevelIntro = true;
                enablelife1 = true;
                Time.timeScale = 0;

                transform.position = new Vector3(60.60923f, 21.6f, 42.95986f);

                // Keeps the force's y and points the rest along +z, so every attempt starts
                // running in the +z direction.
                rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, minforce);
                // Only the first attempt also zeroes the z velocity here.
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 0);

                animation.CrossFade("Runinunity_1", 1.0f, PlayMode.StopAll);
            }

            else if (lifecount == 2)
            {
                enablelife2 = true;
                Time.timeScale = 0;

                transform.position = new Vector3(60.60923f, 21.6f, 42.95986f);


                rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, minforce);

                animation.Play("Runinunity_1");

            }

            else if (lifecount == 3)
            {
                enablelife3 = true;
                Time.timeScale = 0;

                transform.position = new Vector3(60.60923f, 21.6f, 42.95986f);

                rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, minforce);

                animation.Play("Runinunity_1");
            }

        }
        // Run clips play at double speed, turn clips at a tenth of normal speed, and the jump clip
        // at 0.7.
        animation["Runinunity_1"].speed = 2;

        animation["Runinunitynz_1"].speed = 2;

        animation["Runinunityx_1"].speed = 2;

        animation["Runinunitynx_1"].speed = 2;

        animation["turnrightx"].speed = 0.1f;
        animation["turnrightnx"].speed = 0.1f;

        animation["turnrightz"].speed = 0.1f;
        animation["turnrightnz"].speed = 0.1f;

        animation["turnleftx"].speed = 0.1f;
        animation["turnleftnx"].speed = 0.1f;

        animation["turnleftz"].speed = 0.1f;
        animation["turnleftnz"].speed = 0.1f;

        animation["jump_1"].speed = 0.7f;


        jumpable = true;
        canslide = true;
    }

    /// <summary>
    /// Both branches add jumpSpeed to the current vertical velocity at once. They differ only in
    /// the animation: after a recent slide the jump clip waits for the current clip to finish,
    /// otherwise it cuts in straight away.
    /// </summary>
    public virtual void jump()
    {
        if (JumpAnim == true)
        {
            audio.PlayOneShot(JumpSound);
            animation.PlayQueued("jump_1", QueueMode.CompleteOthers);
            gameObject.rigidbody.velocity = gameObject.rigidbody.velocity + new Vector3(0, jumpSpeed, 0);
            JumpAnim = false;
        }
        else
        {
            audio.PlayOneShot(JumpSound);
            animation.Play("jump_1", PlayMode.StopAll);
            gameObject.rigidbody.velocity = gameObject.rigidbody.velocity + new Vector3(0, jumpSpeed, 0);
        }
    }
    /// <summary>
    /// Called every frame from Update, so the collider shape follows the time since the last down
    /// swipe. For 0.5 seconds after a down swipe, the capsule is ten times lower (height 0.0018,
    /// centre y 0.0008) so the player can pass under obstacles. After that it goes back to height
    /// 0.018 and centre y 0.008.
    /// </summary>
    public virtual void Sliding()
    {
        if (SlideTimeNow - PreTimeD >= 0.5f)
        {

            ((CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider))).center = new Vector3(((CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider))).center.x, 0.008f, ((CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider))).center.z);
            ((CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider))).height = 0.018f;

        }
        else
        {
            ((CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider))).center = new Vector3(((CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider))).center.x, 0.0008f, ((CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider))).center.z);
            ((CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider))).height = 0.0018f;
        }

    }

    /// <summary>
    /// Started every frame from Update. The flag is cleared before the yield, so later copies exit
    /// at once and only one death sequence runs.
    /// </summary>
    public virtual IEnumerator falling()
    {
        if (fallen == true)
        {
            audio.PlayOneShot(DieSound);
            fallen = false;
            // Zeroes the x and z parts of force and velocity, one axis per line, and keeps y so
            // the body can still fall.
            rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
            rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, 0);
            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 0);
            animation.Play("collapse");
            // WaitForSeconds uses scaled time, so this delay stops while the game is paused.
            yield return new WaitForSeconds(1);

            // Stores this attempt's number. The reloaded scene's Start adds one to it, which uses
            // up a life.
            PlayerPrefs.SetInt("lifes", lifecount);
            Application.LoadLevel("level4");
        }
    }

    /// <summary>
    /// Same death sequence as falling, triggered by a wall collision instead of the water trigger.
    /// </summary>
    public virtual IEnumerator WallHit()
    {
        if (Wallhit == true)
        {
            audio.PlayOneShot(DieSound);
            Wallhit = false;
            rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
            rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, 0);
            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 0);
            animation.Play("collapse");
            yield return new WaitForSeconds(1);

            PlayerPrefs.SetInt("lifes", lifecount);
            Application.LoadLevel("level4");
        }
    }


    /// <summary>
    /// Stall death: once the checkpoint trigger has armed fallcheck, a squared speed below 1 (floor
    /// gives 0) counts as being stopped, for example by an obstacle.
    /// </summary>
    public virtual IEnumerator collapsing()
    {
        if (Mathf.Floor(rigidbody.velocity.sqrMagnitude) == 0 && fallcheck == true)
        {
            audio.PlayOneShot(DieSound);
            fallcheck = false;
            animation.Play("collapse");
            yield return new WaitForSeconds(0.9f);

            PlayerPrefs.SetInt("lifes", lifecount);

            Application.LoadLevel("level4");
        }
    }


    /// <summary>
    /// Only records requests and never moves the player. Swipes in a direction whose request is
    /// still pending are ignored.
    /// </summary>
    public virtual void FingerGestures_OnFingerSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
    {
        if (direction == FingerGestures.SwipeDirection.Up && CanUp == false)
        {
            CurrTimeU = Time.time;
            CurrTimeD = Time.time;

            // An up swipe within 1 second of the last down swipe sets JumpAnim, so the jump queues
            // after the slide.
            if (CurrTimeD - PreTimeD >= 1)
                JumpAnim = false;
            else
                JumpAnim = true;

            diff = CurrTimeU - PreTimeU;
            // Debounce: an up swipe 0.5 seconds or less after the last accepted one is dropped.
            // Example: accepted at 2.0, swipe at 2.3 is ignored, swipe at 2.6 is accepted.
            if (diff <= 0.5f)
            {
            }
            else
            {

                CanUp = true;
                PreTimeU = CurrTimeU;
            }
        }

        if (direction == FingerGestures.SwipeDirection.Right && CanRight == false)
        {
            CurrTimeR = Time.time;
            CurrTimeD = Time.time;


            diff = CurrTimeR - PreTimeR;

            DownDiff = CurrTimeD - PreTimeD;

            // A right turn is refused within 0.4 seconds of the last accepted right swipe, and
            // also within 1 second of a down swipe, so a slide cannot be followed straight away by
            // a turn.
            if (diff <= 0.4f || DownDiff <= 1)
            {
            }
            else
            {
                CanRight = true;
                PreTimeR = CurrTimeR;
            }
        }
        if (direction == FingerGestures.SwipeDirection.Left && CanLeft == false)
        {

            CurrTimeL = Time.time;
            CurrTimeD = Time.time;

            diff = CurrTimeL - PreTimeL;

            DownDiff = CurrTimeD - PreTimeD;


            // Same rule as for right turns: 0.4 second repeat window and 1 second after a down
            // swipe.
            if (diff <= 0.4f || DownDiff <= 1)
            {
            }
            else
            {

                CanLeft = true;
                PreTimeL = CurrTimeL;

                Debug.Log("swiped Left");
            }
        }
        // Down swipes are not debounced. Their time stamp starts the slide window and blocks turns
        // for the next second.
        if (direction == FingerGestures.SwipeDirection.Down && CanDown == false)
        {
            CanDown = true;
            PreTimeD = Time.time;

            Debug.Log("swiped Down");
        }
    }

    /// <summary>
    /// Runs the physics-side reactions each frame: speed clamp, slide collider update, death
    /// checks, then the swipe actions that fit the current direction of travel.
    /// </summary>
    public virtual void Update()
    {
        // Limits the horizontal speed to 15 on each side. Because of the else-if chain, at most
        // one axis is clamped per frame.
        if (rigidbody.velocity.x > 15)
        {
            rigidbody.velocity = new Vector3(15, rigidbody.velocity.y, rigidbody.velocity.z);
        }
        else if (rigidbody.velocity.z > 15)
        {
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 15);
        }
        else if (rigidbody.velocity.x < -15)
        {
            rigidbody.velocity = new Vector3(-15, rigidbody.velocity.y, rigidbody.velocity.z);
        }
        else if (rigidbody.velocity.z < -15)
        {
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, -15);
        }

        // Time.time is scaled, so it does not advance while the game is frozen at the start.
        if (Time.time > 1)
        {
            SlideTimeNow = Time.time;

            Sliding();
        }

        // A death coroutine is started every frame; each returns at once unless its flag is set.
        if (lifecount == 1)
        {
            StartCoroutine(collapsing());
            StartCoroutine(falling());
            StartCoroutine(WallHit());
        }
        else if (lifecount == 2)
        {
            StartCoroutine(collapsing());
            StartCoroutine(falling());
            StartCoroutine(WallHit());
        }
        else if (lifecount == 3)
        {
            StartCoroutine(collapsing());
            StartCoroutine(falling());
            StartCoroutine(WallHit());
        }

        // Travel direction is chosen by velocity, in the order +z, -z, +x, -x, with a 1 unit per
        // second dead zone. Inside the dead zone no swipe action is taken and the requests stay
        // pending.
        var dir = Vector3.zero;
        if (rigidbody.velocity.z > 1)
        {

            if (jumpable == true && CanUp == true)
            {
                CanUp = false;


                jump();

                animation.CrossFade("Runinunity_1", 1.5f, PlayMode.StopAll);

            }

            if (CanDown == true)
            {
                CanDown = false;

                // Only stored; the slide changes the collider, not the speed.
                beforespeed = rigidbody.velocity.z;

                Sliding();
                animation.Play("slide_1");
                animation.CrossFade("Runinunity_1", 3f, PlayMode.StopAll);
                Debug.Log("enabled");
            }


            // Right turn from +z to +x: z force and velocity are cleared and the old z speed is
            // moved onto x. Example: velocity (0, y, 8) becomes (8, y, 0), and the force becomes
            // (minforce, y, 0).
            if (CanRight == true)
            {
                CanRight = false;

                rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, 0);
                rigidbody.constantForce.force = new Vector3(minforce, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
                minvelocity = rigidbody.velocity.z;
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 0);
                rigidbody.velocity = new Vector3(minvelocity, rigidbody.velocity.y, rigidbody.velocity.z);

                animation.Play("turnrightz");
                animation.CrossFade("Runinunityx_1", 0.5f, PlayMode.StopAll);
            }

            // Left turn from +z to -x: velocity (0, y, 8) becomes (-8, y, 0), and the force points
            // along -x.
            if (CanLeft == true)
            {
                CanLeft = false;


                rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, 0);
                rigidbody.constantForce.force = new Vector3(-minforce, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
                minvelocity = rigidbody.velocity.z;
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 0);
                rigidbody.velocity = new Vector3(-minvelocity, rigidbody.velocity.y, rigidbody.velocity.z);

                animation.Play("turnleftz");
                animation.CrossFade("Runinunitynx_1", 0.5f, PlayMode.StopAll);
            }
            // Tilt steering: only the x component of the accelerometer is used, and normalising
            // keeps it within -1 to 1. Example: tilt 0.5, delta time 0.02 and speed 10 give a 0.1
            // unit move along the local x axis.
            dir.x = Input.acceleration.x;
            if (dir.sqrMagnitude > 1)
                dir.Normalize();

            dir *= Time.deltaTime;
            transform.Translate(dir * speed);
        }
        else if (rigidbody.velocity.z < -1)
        {
            if (jumpable == true && CanUp == true)
            {
                CanUp = false;


                jump();

                animation.CrossFade("Runinunitynz_1", 1.5f, PlayMode.StopAll);

            }
            if (CanDown == true)
            {
                CanDown = false;

                beforespeed = rigidbody.velocity.z;

                Sliding();
                animation.Play("slidenz_1");
                animation.CrossFade("Runinunitynz_1", 3f, PlayMode.StopAll);
                Debug.Log("enabled");
            }

            // Right turn from -z to -x: minvelocity is negative, so velocity (0, y, -8) becomes
            // (-8, y, 0). The new force is set after the animation call.
            if (CanRight == true)
            {
                CanRight = false;

                rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, 0);
                minvelocity = rigidbody.velocity.z;
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 0);
                rigidbody.velocity = new Vector3(minvelocity, rigidbody.velocity.y, rigidbody.velocity.z);

                animation.Play("turnrightnz");
                animation.CrossFade("Runinunitynx_1", 0.5f, PlayMode.StopAll);
                rigidbody.constantForce.force = new Vector3(-minforce, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);

            }
            // Left turn from -z to +x: negating -8 gives velocity (8, y, 0), and the force is
            // +minforce on x.
            if (CanLeft == true)
            {
                CanLeft = false;

                rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, 0);
                minvelocity = rigidbody.velocity.z;
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 0);
                rigidbody.velocity = new Vector3(-minvelocity, rigidbody.velocity.y, rigidbody.velocity.z);

                animation.Play("turnleftnz");
                animation.CrossFade("Runinunityx_1", 0.5f, PlayMode.StopAll);

                rigidbody.constantForce.force = new Vector3(minforce, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
            }
            dir.x = Input.acceleration.x;
            if (dir.sqrMagnitude > 1)
                dir.Normalize();

            dir *= Time.deltaTime;
            transform.Translate(dir * speed);
        }
        else if (rigidbody.velocity.x > 1)
        {
            if (jumpable == true && CanUp == true)
            {
                CanUp = false;


                jump();


                animation.CrossFade("Runinunityx_1", 1.5f, PlayMode.StopAll);

            }
            if (CanDown == true)
            {
                CanDown = false;

                beforespeed = rigidbody.velocity.x;

                Sliding();
                animation.Play("slidex_1");
                animation.CrossFade("Runinunityx_1", 3f, PlayMode.StopAll);
                Debug.Log("enabled");
            }

            // Right turn from +x to -z: velocity (8, y, 0) becomes (0, y, -8), and the force
            // becomes -minforce on z.
            if (CanRight == true)
            {
                CanRight = false;

                rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
                minvelocity = rigidbody.velocity.x;
                rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, -minvelocity);

                animation.Play("turnrightx");
                animation.CrossFade("Runinunitynz_1", 0.5f, PlayMode.StopAll);
                rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, -minforce);

            }
            // Left turn from +x to +z: the x speed moves to z with the same sign, so +z running is
            // restored.
            if (CanLeft == true)
            {
                CanLeft = false;

                rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
                minvelocity = rigidbody.velocity.x;
                rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, minvelocity);

                animation.Play("turnleftx");
                animation.CrossFade("Runinunity_1", 0.5f, PlayMode.StopAll);

                rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, minforce);
            }
            dir.x = Input.acceleration.x;
            if (dir.sqrMagnitude > 1)
                dir.Normalize();

            dir *= Time.deltaTime;
            transform.Translate(dir * speed);
        }
        else if (rigidbody.velocity.x < -1)
        {
            if (jumpable == true && CanUp == true)
            {
                CanUp = false;


                jump();
                animation.CrossFade("Runinunitynx_1", 1.5f, PlayMode.StopAll);

            }
            if (CanDown == true)
            {
                CanDown = false;

                beforespeed = rigidbody.velocity.x;

                Sliding();
                animation.Play("slidenx_1");
                animation.CrossFade("Runinunitynx_1", 3f, PlayMode.StopAll);
                Debug.Log("enabled");
            }

            // Right turn from -x to +z: minvelocity is -8, so the z velocity becomes 8, and the
            // force is +minforce on z.
            if (CanRight == true)
            {
                CanRight = false;

                rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
                minvelocity = rigidbody.velocity.x;
                rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, -minvelocity);

                animation.Play("turnrightnx");
                animation.CrossFade("Runinunity_1", 0.5f, PlayMode.StopAll);
                rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, minforce);

            }
            // Left turn from -x to -z: the negative x speed becomes a negative z speed, and the
            // force is -minforce on z.
            if (CanLeft == true)
            {
                CanLeft = false;

                rigidbody.constantForce.force = new Vector3(0, rigidbody.constantForce.force.y, rigidbody.constantForce.force.z);
                minvelocity = rigidbody.velocity.x;
                rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, minvelocity);

                animation.Play("turnleftnx");
                animation.CrossFade("Runinunitynz_1", 0.5f, PlayMode.StopAll);
                rigidbody.constantForce.force = new Vector3(rigidbody.constantForce.force.x, rigidbody.constantForce.force.y, -minforce);
            }
            dir.x = Input.acceleration.x;
            if (dir.sqrMagnitude > 1)
                dir.Normalize();

            dir *= Time.deltaTime;
            transform.Translate(dir * speed);
        }
    }
    /// <summary>
    /// All sizes and positions are fractions of the screen, so the layout scales with resolution.
    /// </summary>
    public virtual void OnGUI()
    {
        style.fontSize = Screen.width / 20;
        // Integer arithmetic on screen area. Example: 1280 by 720 gives 921600 / 13000 = 70.
        button.fontSize = Screen.width * Screen.height / 13000;


        lives = (4 - lifecount);

        if (lives >= 0)

            GUI.Label(new Rect(Screen.width / 29.41f, Screen.height / 1.14f, Screen.width / 4, Screen.height / 4), "Lives: " + lives.ToString(), style);

        if (LevelIntro == true)

            GUI.Label(new Rect(Screen.width / 4.66f, Screen.height / 8.3f, Screen.width / 1.43f, Screen.height / 3.21f), "Find 3 Keys to pass \n through 3 doors", LevIn);

        // Pausing also hides any GO button. If the game is already frozen, it only swaps to the
        // play button.
        if (PauseButton == true && GUI.Button(new Rect(Screen.width / 41.37f, Screen.height / 71.3f, Screen.width / 10.14f, Screen.width / 10.14f), "", pause))
        {

            audio.PlayOneShot(ButtonSound);

            enablelife3 = false; enablelife2 = false; enablelife1 = false;


            if (Time.timeScale == 1)
            {
                Time.timeScale = 0;
                PauseButton = false;
                PlayButton = true;

            }
            else
            {
                PlayButton = true;
                PauseButton = false;
            }
        }


        // Resuming also dismisses the level intro text.
        if (PlayButton == true && GUI.Button(new Rect(Screen.width / 41.37f, Screen.height / 71.3f, Screen.width / 10.14f, Screen.width / 10.14f), "", play))
        {
            audio.PlayOneShot(ButtonSound);

            LevelIntro = false;

            if (Time.timeScale == 0)
            {
                Time.timeScale = 1;
                PlayButton = false;
                PauseButton = true;
            }
            else
            {
                PlayButton = false;
                PauseButton = true;

            }


        }

        // The three GO blocks are the same except for the flag they clear. Whichever attempt's
        // flag Start set starts play, then reveals the pause and menu buttons.
        if (enablelife3 == true && GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2.33f, Screen.width / 7.11f, Screen.height / 12.53f), "GO..!", button))
        {

            LevelIntro = false;
            audio.PlayOneShot(ButtonSound);
            enablelife3 = false;
            EnableMenuButton = true;
            PauseButton = true;

            if (Time.timeScale == 0)
                Time.timeScale = 1;

        }

        if (enablelife2 == true && GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2.33f, Screen.width / 7.11f, Screen.height / 12.53f), "GO..!", button))
        {
            LevelIntro = false;
            audio.PlayOneShot(ButtonSound);
            enablelife2 = false;
            EnableMenuButton = true;
            PauseButton = true;


            if (Time.timeScale == 0)
                Time.timeScale = 1;

        }
        if (enablelife1 == true && GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2.33f, Screen.width / 7.11f, Screen.height / 12.53f), "GO..!", button))
        {

            LevelIntro = false;
            audio.PlayOneShot(ButtonSound);
            enablelife1 = false;
            EnableMenuButton = true;
            PauseButton = true;

            if (Time.timeScale == 0)
                Time.timeScale = 1;

        }
        // Leaves for the main menu without changing the saved life counter.
        if (EnableMenuButton == true && GUI.Button(new Rect(Screen.width / 1.17f, Screen.height / 79.58f, Screen.width / 8.22f, Screen.width / 8.22f), "", menu))
        {
            audio.PlayOneShot(ButtonSound);
            EnableMenuButton = false;
            Application.LoadLevel("MainMenu");
        }
    }


}
