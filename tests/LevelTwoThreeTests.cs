/*
 * Covers levels two and three. PlayerControlTouch2 has a gate that opens only after its key is
 * found. PlayerControlTouch3 dies on water, walls or an overly high position. Level3trg shows
 * clues that depend on the heading given by its constant force, and it triggers falling rocks.
 * LevelTwo and LevelThree build each runner the same way the other level tests do: sounds,
 * FingerGestures, one start-up frame, GO, then speed 4 along +z. AssertFalls is the shared check
 * for a falling death.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTwoThreeTests : SceneTest
{
    /// <summary>
    /// One die clip shared by both levels, so AssertFalls can look for it whichever runner died.
    /// </summary>
    AudioClip dieSound = new AudioClip();

    PlayerControlTouch2 LevelTwo()
    {
        PlayerControlTouch2 runner = Runner<PlayerControlTouch2>();
        runner.minforce = 10;
        runner.DieSound = dieSound;
        runner.KeySound = new AudioClip();
        // The gate object is handed to the runner, which opens it, so the test can read its
        // animation and collider afterwards.
        runner.gate = Make("Gate", typeof(BoxCollider), typeof(UnityEngine.Animation));
        Make("FingerGestures", typeof(FingerGestures));
        Host.Frame();
        Host.TapButton("GO..!");
        runner.rigidbody.velocity = new Vector3(0, 0, 4);
        return runner;
    }

    PlayerControlTouch3 LevelThree()
    {
        PlayerControlTouch3 runner = Runner<PlayerControlTouch3>();
        runner.minforce = 10;
        runner.DieSound = dieSound;
        Make("FingerGestures", typeof(FingerGestures));
        Host.Frame();
        Host.TapButton("GO..!");
        runner.rigidbody.velocity = new Vector3(0, 0, 4);
        return runner;
    }

    /// <summary>The falling death: sound, stop, collapse, then the level again a second later with lifes saved.</summary>
    void AssertFalls(MonoBehaviour runner, string level)
    {
        // One frame after the fatal contact, both forward velocity and forward force must be zero.
        // Callers set a +z force beforehand so that its clearing can be seen.
        Host.Frame();
        Assert.Equal(0f, runner.rigidbody.velocity.z);
        Assert.Equal(0f, runner.constantForce.force.z);
        AssertDiesAndReloads(runner, dieSound, level, 1);
    }

    [Fact]
    public void LevelTwoKeyOpensTheGateAndTheLevelEnds()
    {
        PlayerControlTouch2 runner = LevelTwo();
        // Before the key is found, the gate trigger does nothing: no clip plays and the collider
        // stays on.
        Host.TriggerEnter(runner.gameObject, Marker("GateOpenTrg"));
        Host.Frame();
        Assert.Empty(runner.gate.animation.played);
        Assert.True(runner.gate.collider.enabled);

        GameObject key = Marker("Key2Release");
        Host.TriggerEnter(runner.gameObject, key);
        Host.Frame();
        Assert.True(Host.Shows("Yeah!!Key Found"));
        Assert.Contains(runner.KeySound, runner.audio.played);
        Host.Run(2);
        Assert.False(Host.Shows("Yeah!!Key Found"));
        Assert.True(key == null);

        // With the key held, the gate starts animating and loses its collider in the same call,
        // before any frame runs.
        Host.TriggerEnter(runner.gameObject, Marker("GateOpenTrg"));
        Assert.True(runner.gate.animation.isPlaying);
        Assert.False(runner.gate.collider.enabled);
        // Level2End records Level2_Completed and loads "Level3".
        Host.TriggerEnter(runner.gameObject, Marker("Level2End"));
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Level2_Completed"));
        Assert.Equal("Level3", Host.LastLevel);
    }

    [Fact]
    public void LevelTwoWaterDrownsTheRunner()
    {
        PlayerControlTouch2 runner = LevelTwo();
        // In level two, water kills through a collision rather than a trigger entry.
        runner.constantForce.force = new Vector3(0, 0, 10);
        Host.Collide(runner.gameObject, Marker("FellInWater"));
        AssertFalls(runner, "level2");
    }

    [Fact]
    public void LevelTwoAttemptsStartAtTheirOwnPoints()
    {
        // Attempt n, set by lifes n, has its own start point, force and first clip: +z, -z and -x
        // in turn. The Lives label counts down 3, 2, 1.
        string[] clips = { "Runinunity_1", "Runinunitynz_1", "Runinunitynx_1" };
        Vector3[] points = { new Vector3(45.57008f, 1.155614f, 9.42546f), new Vector3(10.37f, 1.155f, 32.46f), new Vector3(36.56f, 1.155f, 24.22f) };
        Vector3[] forces = { new Vector3(0, 0, 10), new Vector3(0, 0, -10), new Vector3(-10, 0, 0) };
        for (int attempt = 0; attempt < 3; attempt++)
        {
            Host.Reset();
            PlayerPrefs.SetInt("lifes", attempt);
            PlayerControlTouch2 runner = LevelTwo();
            Assert.Equal(points[attempt], runner.transform.position);
            Assert.Equal(forces[attempt], runner.constantForce.force);
            Assert.Equal(clips[attempt], runner.animation.played[0]);
            Assert.True(Host.Shows("Lives: " + (3 - attempt)));
        }
        // With lifes 3, only the runner and one frame are needed, with no GO. Start-up loads
        // MainMenu by name and resets lifes to 0.
        Host.Reset();
        PlayerPrefs.SetInt("lifes", 3);
        Runner<PlayerControlTouch2>();
        Host.Frame();
        Assert.Equal("MainMenu", Host.LastLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("lifes"));
    }

    [Fact]
    public void LevelThreeWaterAndWallsKillAndTheEndLeads()
    {
        // In level three, FellInWater and WallObject both kill through trigger entries.
        foreach (string name in new[] { "FellInWater", "WallObject" })
        {
            Host.Reset();
            PlayerControlTouch3 runner = LevelThree();
            runner.constantForce.force = new Vector3(0, 0, 10);
            Host.TriggerEnter(runner.gameObject, Marker(name));
            AssertFalls(runner, "level3");
        }
        Host.Reset();
        PlayerControlTouch3 finisher = LevelThree();
        Host.TriggerEnter(finisher.gameObject, Marker("Level3End"));
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Level3_Completed"));
        Assert.Equal("Level4", Host.LastLevel);
    }

    [Fact]
    public void LevelThreeRunnerRisingTooHighFalls()
    {
        // One frame at the start point must play no die sound, so the later death comes only from
        // moving the runner to y 43.6.
        PlayerControlTouch3 runner = LevelThree();
        Host.Frame();
        Assert.DoesNotContain(dieSound, runner.audio.played);
        runner.transform.position = new Vector3(8.6f, 43.6f, 40);
        AssertFalls(runner, "level3");
    }

    [Fact]
    public void LevelThreeSlideShortensTheCapsuleAndQuickTurnsAreDropped()
    {
        PlayerControlTouch3 runner = LevelThree();
        // 1.1 s pass before the first swipe, as in level one. The slide shortens the capsule to
        // 0.0018, and 0.5 s later it is back at 0.018.
        Host.Run(1.1f);
        Swipe("down");
        Host.Frame();
        Assert.Contains("slide_1", runner.animation.played);
        Assert.Equal(0.0018f, runner.GetComponent<CapsuleCollider>().height);
        Host.Run(0.5f);
        Assert.Equal(0.018f, runner.GetComponent<CapsuleCollider>().height);
        // Runs to an absolute time of 2.6 s. A left swipe then turns +z to -x, and a second left
        // swipe 0.6 s later is still dropped.
        Host.Run(2.6f - Time.time);
        Swipe("left");
        Host.Frame();
        Assert.Equal(new Vector3(-4, 0, 0), runner.rigidbody.velocity);
        Host.Run(0.6f);
        Swipe("left");
        Host.Frame();
        Assert.Equal(new Vector3(-4, 0, 0), runner.rigidbody.velocity);
    }

    Level3trg ClueReader(Vector3 force)
    {
        // A bare clue reader: the force passed in is the heading that the clue checks compare
        // against.
        Level3trg clues = Make("Player", typeof(Rigidbody), typeof(ConstantForce), typeof(CapsuleCollider), typeof(Level3trg)).GetComponent<Level3trg>();
        clues.constantForce.force = force;
        return clues;
    }

    [Fact]
    public void ClueShowsForTwoSecondsThenGoes()
    {
        // ques1 entered heading +z shows exactly one item, whose text is among the strings in
        // clues.Right. Two seconds later nothing is shown and the trigger is destroyed.
        Level3trg clues = ClueReader(new Vector3(0, 0, 10));
        GameObject clue = Marker("ques1");
        Host.TriggerEnter(clues.gameObject, clue);
        Host.Frame();
        Assert.Contains(Host.Shown.Single().text, clues.Right);
        Host.Run(2);
        Assert.Empty(Host.Shown);
        Assert.True(clue == null);

        // True/False shows the even/odd rule text.
        Host.TriggerEnter(clues.gameObject, Marker("True/False"));
        Host.Frame();
        Assert.True(Host.Shows("Even is Right and odd is left"));
    }

    [Fact]
    public void CluesShowOnlyWhileTheForcePointsTheirWay()
    {
        Vector3 z = new Vector3(0, 0, 10), x = new Vector3(10, 0, 0);
        // Each row gives the heading under which a clue shows (right), the one under which it
        // stays silent (wrong), and whether its text comes from Left or Right. NotTrue shows "0"
        // instead.
        var table = new[]
        {
            new { name = "NotTrue", right = z, wrong = -1 * z, left = false },
            new { name = "ques2", right = z, wrong = -1 * z, left = false },
            new { name = "ques3", right = -1 * z, wrong = z, left = false },
            new { name = "ques4", right = x, wrong = -1 * x, left = true },
            new { name = "ques5", right = x, wrong = -1 * x, left = false },
            new { name = "ques6", right = -1 * z, wrong = z, left = true },
        };
        foreach (var clue in table)
        {
            Host.Reset();
            Level3trg clues = ClueReader(clue.wrong);
            GameObject trigger = Marker(clue.name);
            Host.TriggerEnter(clues.gameObject, trigger);
            // Under the wrong heading nothing shows even after 2.1 s, and the trigger survives, so
            // the same trigger can be entered again with the right heading.
            Host.Run(2.1f);
            Assert.False(trigger == null, clue.name);
            Assert.Empty(Host.Shown);

            clues.constantForce.force = clue.right;
            Host.TriggerEnter(clues.gameObject, trigger);
            Host.Frame();
            string shown = Host.Shown.Single().text;
            Assert.True(clue.name == "NotTrue" ? shown == "0" : (clue.left ? clues.Left : clues.Right).Contains(shown), clue.name);
        }
    }

    [Fact]
    public void RockTriggersDropEachRockOncePerSet()
    {
        Level3trg clues = ClueReader(Vector3.zero);
        // Entering GrvTrg i sets Lev3GrvTrg i to 1 at once. Within three frames, rock i plays
        // RockAnm i exactly once and the pref is back to 0.
        System.Type[] rocks = { typeof(GrvEnb), typeof(GrvEnb2), typeof(GrvEnb3) };
        for (int i = 1; i <= 3; i++)
        {
            GameObject rock = Make("Rock" + i, typeof(UnityEngine.Animation), rocks[i - 1]);
            Host.TriggerEnter(clues.gameObject, Marker("GrvTrg" + i));
            Assert.Equal(1, PlayerPrefs.GetInt("Lev3GrvTrg" + i));
            Host.Frames(3);
            Assert.Equal(new[] { "RockAnm" + i }, rock.animation.played);
            Assert.Equal(0, PlayerPrefs.GetInt("Lev3GrvTrg" + i));
        }
    }
}
