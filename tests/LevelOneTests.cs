/*
 * Exercises level one: the PlayerControlTouch runner's start point for each life, its buttons, its
 * swipe and tilt controls with their lockouts and speed limit, and the key, gate and detector
 * scripts around it. Level keeps the runner in a field so that the Capsule property and every test
 * read the same object. It wires in the sounds, a StartingDoor whose animation starts disabled and
 * a FingerGestures object, then runs one frame so start-up has run. With go set it taps GO, sets
 * speed 4 along +z and lets 1.1 s pass before the test's first swipe. Lives come in through the
 * "lifes" pref, and each rerun calls Host.Reset first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelOneTests : SceneTest
{
    PlayerControlTouch runner;
    /// <summary>
    /// Three distinct clips let the tests tell which action played which sound.
    /// </summary>
    AudioClip jumpSound = new AudioClip(), buttonSound = new AudioClip(), dieSound = new AudioClip();

    /// <summary>Level 1 as its scene holds it, started and, when go is set, running along +z at 4.</summary>
    PlayerControlTouch Level(bool go, params System.Type[] more)
    {
        runner = Runner<PlayerControlTouch>(more);
        runner.minforce = 10;
        runner.jumpSpeed = 6;
        runner.JumpSound = jumpSound;
        runner.ButtonSound = buttonSound;
        runner.DieSound = dieSound;
        runner.StartingDoor = Make("StartingDoor", typeof(UnityEngine.Animation));
        // The door starts with its animation off; passing scoreset must switch it on a second
        // later.
        runner.StartingDoor.animation.enabled = false;
        Make("FingerGestures", typeof(FingerGestures));
        Host.Frame();
        if (go)
        {
            Host.TapButton("GO..!");
            runner.rigidbody.velocity = new Vector3(0, 0, 4);
            Host.Run(1.1f);
        }
        return runner;
    }

    /// <summary>
    /// The collider is looked up on each read, so slide checks see its current height and centre.
    /// </summary>
    CapsuleCollider Capsule { get { return runner.GetComponent<CapsuleCollider>(); } }

    [Fact]
    public void EachAttemptStartsAtItsOwnPointFrozenUntilGo()
    {
        Level(false);
        // Positions are compared through ToString, so float differences below the printed
        // precision do not fail the check. Attempt 0 starts heading +z with clip Runinunity_1,
        // time frozen, and GO and "Lives: 3" shown.
        Assert.Equal(new Vector3(1797.934f, 0.55f, -20.71f).ToString(), runner.transform.position.ToString());
        Assert.Equal(new Vector3(0, 0, 10), runner.constantForce.force);
        Assert.Equal("Runinunity_1", LastClip(runner));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Host.Shows("GO..!") && Host.Shows("Lives: 3"));

        Host.Reset();
        PlayerPrefs.SetInt("lifes", 1);
        Level(false);
        // With lifes 1 the runner starts at another point heading +x, and the label drops to
        // "Lives: 2".
        Assert.Equal(new Vector3(1794, 0.95f, 3.02f).ToString(), runner.transform.position.ToString());
        Assert.Equal(new Vector3(10, 0, 0), runner.constantForce.force);
        Assert.True(Host.Shows("Lives: 2"));

        Host.Reset();
        PlayerPrefs.SetInt("lifes", 2);
        Level(false);
        // With lifes 2 it heads -x and plays the Runinunitynx_1 clip first.
        Assert.Equal(new Vector3(-10, 0, 0), runner.constantForce.force);
        Assert.Equal("Runinunitynx_1", runner.animation.played[0]);
        Assert.True(Host.Shows("Lives: 1"));

        Host.Reset();
        PlayerPrefs.SetInt("lifes", 3);
        Level(false);
        // Once all three lives are used, start-up resets lifes to 0 and loads scene index 0
        // instead of starting the level.
        Assert.Equal(0, PlayerPrefs.GetInt("lifes"));
        Assert.Equal(0, Host.LastLevel);
    }

    [Fact]
    public void GoPausePlayAndMenuButtons()
    {
        Level(false);
        Host.TapButton("GO..!");
        Assert.Equal(1f, Time.timeScale);
        Host.Frame();
        Assert.False(Host.Shows("GO..!"));
        // pause freezes time and play restores it. menu sets timeScale back to 1 even when time
        // was frozen, then loads index 0. The four taps (GO, pause, play, menu) each play the
        // button sound, giving the count of 4.
        Host.TapButton(runner.pause);
        Assert.Equal(0f, Time.timeScale);
        Host.TapButton(runner.play);
        Assert.Equal(1f, Time.timeScale);
        Time.timeScale = 0;
        Host.TapButton(runner.menu);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, Host.LastLevel);
        Assert.Equal(4, runner.audio.played.Count(c => c == buttonSound));
    }

    [Fact]
    public void SwipesJumpSlideAndTurnOnEachHeading()
    {
        Level(true);
        // An up swipe sets vertical velocity to jumpSpeed 6 and plays jump_1 with its sound.
        // Velocity is then reset so the next steps start level along +z.
        Swipe("up");
        Host.Frame();
        Assert.Equal(6f, runner.rigidbody.velocity.y);
        Assert.Contains("jump_1", runner.animation.played);
        Assert.Contains(jumpSound, runner.audio.played);
        runner.rigidbody.velocity = new Vector3(0, 0, 4);

        // A down swipe cuts the capsule height to 0.0018 for the slide. 0.5 s later the height is
        // back to 0.018 with centre y 0.008.
        Swipe("down");
        Host.Frame();
        Assert.Contains("slide_1", runner.animation.played);
        Assert.Equal(0.0018f, Capsule.height);
        Host.Run(0.5f);
        Assert.Equal(0.018f, Capsule.height);
        Assert.Equal(0.008f, Capsule.center.y);

        Host.Run(0.6f);
        // Four right swipes go round the compass, +z to +x to -z to -x and back to +z. Each clip
        // names the heading being left (z, x, nz, nx), and the swipe sets speed 4 and force 10
        // along the new heading; 1.1 s between swipes keeps each one outside the turn lockout.
        string[] clips = { "turnrightz", "turnrightx", "turnrightnz", "turnrightnx" };
        Vector3[] velocities = { new Vector3(4, 0, 0), new Vector3(0, 0, -4), new Vector3(-4, 0, 0), new Vector3(0, 0, 4) };
        Vector3[] forces = { new Vector3(10, 0, 0), new Vector3(0, 0, -10), new Vector3(-10, 0, 0), new Vector3(0, 0, 10) };
        for (int i = 0; i < 4; i++)
        {
            Swipe("right");
            Host.Frame();
            Assert.Equal(clips[i], runner.animation.played.Last(c => c.StartsWith("turn")));
            Assert.Equal(velocities[i], runner.rigidbody.velocity);
            Assert.Equal(forces[i], runner.constantForce.force);
            Host.Run(1.1f);
        }
        // Left swipes run the cycle backwards. Starting on +z, i=3 gives index (3+3)%4=2, which is
        // -x; the next swipes give -z, then +x, and finally index 3, +z.
        for (int i = 3; i >= 0; i--)
        {
            Swipe("left");
            Host.Frame();
            Assert.Equal(velocities[(i + 3) % 4], runner.rigidbody.velocity);
            Assert.Equal(forces[(i + 3) % 4], runner.constantForce.force);
            Host.Run(1.1f);
        }

        // A tilt with acceleration.x 0.5 must move the runner sideways by 0.5 × frame length ×
        // speed in one frame, checked to three decimals.
        Input.acceleration = new Vector3(0.5f, 0, 0);
        float x = runner.transform.position.x;
        Host.Frame();
        Assert.Equal(x + 0.5f * Host.FrameLength * runner.speed, runner.transform.position.x, 3);
    }

    [Fact]
    public void SwipesWithinTheirLockoutsAreDropped()
    {
        Level(true);
        // A second up swipe one frame after a jump is dropped, so vertical velocity stays 0.
        Swipe("up");
        Host.Frame();
        runner.rigidbody.velocity = new Vector3(0, 0, 4);
        Swipe("up");
        Host.Frame();
        Assert.Equal(0f, runner.rigidbody.velocity.y);

        // A turn straight after a jump is still accepted. A second right swipe 0.5 s later is
        // dropped.
        Swipe("right");
        Host.Frame();
        Assert.Equal(4f, runner.rigidbody.velocity.x);
        Host.Run(0.5f);
        Swipe("right");
        Host.Frame();
        Assert.Equal(new Vector3(4, 0, 0), runner.rigidbody.velocity);

        Host.Run(1.1f);
        // A down and a right swipe in the same frame: the turn is dropped and the heading stays
        // +x.
        Swipe("down");
        Swipe("right");
        Host.Frame();
        Assert.Equal(new Vector3(4, 0, 0), runner.rigidbody.velocity);
    }

    [Fact]
    public void SwipesWaitWhileTheRunnerIsSlow()
    {
        Level(true);
        // At 0.5 along z both the jump and the turn are ignored. The velocity is unchanged and
        // jump_1 never plays.
        runner.rigidbody.velocity = new Vector3(0, 0, 0.5f);
        Swipe("up");
        Swipe("right");
        Host.Frame();
        Assert.Equal(new Vector3(0, 0, 0.5f), runner.rigidbody.velocity);
        Assert.DoesNotContain("jump_1", runner.animation.played);
    }

    [Fact]
    public void SpeedIsClampedToFiveOnEachAxis()
    {
        Level(true);
        // Each axis heading at speed 9 is cut to magnitude 5 within one frame.
        foreach (Vector3 fast in new[] { new Vector3(9, 0, 0), new Vector3(0, 0, 9), new Vector3(-9, 0, 0), new Vector3(0, 0, -9) })
        {
            runner.rigidbody.velocity = fast;
            Host.Frame();
            Assert.Equal(5f, runner.rigidbody.velocity.magnitude);
        }
    }

    [Fact]
    public void StoppingAfterTheMarkerCostsALife()
    {
        Level(true);
        // Entering scoreset enables the door animation only after a second, and destroys the
        // marker. Slowing to 0.5 afterwards then kills the runner and reloads level index 1.
        GameObject marker = Marker("scoreset");
        Host.TriggerEnter(runner.gameObject, marker);
        Host.Frame();
        Assert.False(runner.StartingDoor.animation.enabled);
        Host.Run(1);
        Assert.True(runner.StartingDoor.animation.enabled);
        Assert.True(marker == null);

        runner.rigidbody.velocity = new Vector3(0, 0, 0.5f);
        Host.Frame();
        AssertDiesAndReloads(runner, dieSound, 1, 0.9f);
    }

    [Fact]
    public void LevelCompleteStopsTheSwipes()
    {
        Level(true);
        // After LevelComplete, an up swipe no longer makes the runner jump.
        Host.TriggerEnter(runner.gameObject, Marker("LevelComplete"));
        Swipe("up");
        Host.Frame();
        Assert.Equal(0f, runner.rigidbody.velocity.y);
    }

    [Fact]
    public void KeyOpensTheGateAndTheLevelEnds()
    {
        // Lev1Trg sits on the runner itself. The key shows its message and plays KeySound, and the
        // key is destroyed within a frame while the message lasts two seconds.
        Level(true, typeof(Lev1Trg));
        Lev1Trg keys = runner.GetComponent<Lev1Trg>();
        keys.KeySound = new AudioClip();
        GameObject gate = Make("Gate", typeof(BoxCollider), typeof(UnityEngine.Animation), typeof(GateTrg));
        GameObject key = Marker("key");
        Host.TriggerEnter(runner.gameObject, key);
        Host.Frame();
        Assert.True(Host.Shows("Yahoo!!Key Found"));
        Assert.Contains(keys.KeySound, runner.audio.played);
        Assert.True(key == null);
        Host.Run(2);
        Assert.False(Host.Shows("Yahoo!!Key Found"));

        // With the key held, the gate trigger plays GateOpen once over three frames and disables
        // the gate's collider.
        Host.TriggerEnter(runner.gameObject, Marker("GateTrg"));
        Host.Frames(3);
        Assert.Equal(new[] { "GateOpen" }, gate.animation.played);
        Assert.False(gate.collider.enabled);

        // LevelComplete records Level1_Completed and loads the lowercase scene name "level2".
        Host.TriggerEnter(runner.gameObject, Marker("LevelComplete"));
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Level1_Completed"));
        Assert.Equal("level2", Host.LastLevel);
    }

    [Fact]
    public void GateWithoutTheKeySaysSoUntilTheKeyIsFound()
    {
        // Without the key, the gate trigger shows "No Key" for two seconds, keeps the Lev1Trg pref
        // at 0 and leaves the trigger in place. Once the key is found, the same trigger sets the
        // pref to 1 and is destroyed.
        Lev1Trg keys = Make("Player", typeof(AudioSource), typeof(BoxCollider), typeof(Lev1Trg)).GetComponent<Lev1Trg>();
        GameObject gateTrigger = Marker("GateTrg");
        Host.TriggerEnter(keys.gameObject, gateTrigger);
        Host.Frame();
        Assert.True(Host.Shows("No Key"));
        Assert.Equal(0, PlayerPrefs.GetInt("Lev1Trg"));
        Host.Run(2);
        Assert.False(Host.Shows("No Key"));
        Assert.False(gateTrigger == null);

        Host.TriggerEnter(keys.gameObject, Marker("key"));
        Host.TriggerEnter(keys.gameObject, gateTrigger);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Lev1Trg"));
        Assert.True(gateTrigger == null);
    }

    [Fact]
    public void KeyEnteringTheDetectorIsRemoved()
    {
        // The detector destroys an object named key that enters it and leaves any other object
        // alone.
        GameObject detector = Make("Detector", typeof(BoxCollider), typeof(CollisionDetection));
        GameObject key = Marker("key"), other = Marker("rock");
        Host.TriggerEnter(detector, key);
        Host.TriggerEnter(detector, other);
        Host.Frame();
        Assert.True(key == null);
        Assert.False(other == null);
    }
}
