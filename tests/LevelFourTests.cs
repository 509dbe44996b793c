/*
 * Checks level four's runner and its clue reader against the scene behaviour they must reproduce.
 * Runner builds a PlayerControlTouch4 with a FingerGestures object and runs one frame so its
 * start-up code has run; it can also tap GO and give the runner forward speed. Clues builds a bare
 * Level4Clues player whose constant force sets the heading that direction-dependent clues check.
 * Key progress is shared through PlayerPrefs: the foundkey and foundkeycoll counts decide which
 * doors open and which clues show. Loops that rerun a level call Host.Reset before each pass and
 * then set only the prefs that pass needs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelFourTests : SceneTest
{
    /// <summary>
    /// One clip is shared by every runner built here, so AssertDiesAndReloads can check that this
    /// exact clip was played on death.
    /// </summary>
    AudioClip dieSound = new AudioClip();

    /// <summary>
    /// With go false the runner is left at its start point with time frozen, as the first test
    /// expects. With go true it taps GO and sets speed 4 along +z, well above the 0.5 the stopping
    /// death uses.
    /// </summary>
    PlayerControlTouch4 Runner(bool go)
    {
        PlayerControlTouch4 runner = Runner<PlayerControlTouch4>();
        // minforce 10 matches the force magnitude of 10 that the start-up test expects along the
        // first heading.
        runner.minforce = 10;
        runner.DieSound = dieSound;
        Make("FingerGestures", typeof(FingerGestures));
        // This frame runs the runner's start-up, which places it and shows the intro; GO cannot be
        // tapped before it.
        Host.Frame();
        if (go)
        {
            Host.TapButton("GO..!");
            // Velocity is set directly after GO so that every test starts from a known speed of 4
            // rather than whatever physics would give after one frame.
            runner.rigidbody.velocity = new Vector3(0, 0, 4);
        }
        return runner;
    }

    Level4Clues Clues(Vector3 force)
    {
        // The clue reader needs Rigidbody, ConstantForce and AudioSource next to Level4Clues.
        // Separate key and door clips let the key test count each sound on its own.
        Level4Clues clues = Make("Player", typeof(Rigidbody), typeof(ConstantForce), typeof(AudioSource), typeof(Level4Clues)).GetComponent<Level4Clues>();
        clues.constantForce.force = force;
        clues.KeySound = new AudioClip();
        clues.DoorSound = new AudioClip();
        return clues;
    }

    [Fact]
    public void EveryAttemptStartsAtTheSamePointWithTheIntroFirst()
    {
        // Attempts 0, 1 and 2 come in through the "lifes" pref. Every attempt must start at the
        // same point with force (0,0,10), but only attempt 0 shows the intro text.
        for (int attempt = 0; attempt < 3; attempt++)
        {
            Host.Reset();
            PlayerPrefs.SetInt("lifes", attempt);
            PlayerControlTouch4 runner = Runner(false);
            Assert.Equal(new Vector3(60.60923f, 21.6f, 42.95986f), runner.transform.position);
            Assert.Equal(new Vector3(0, 0, 10), runner.constantForce.force);
            // Time stays frozen until GO. Tapping it must restore timeScale 1 and, after a frame,
            // hide the intro.
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(attempt == 0, Host.Shows("Find 3 Keys to pass \n through 3 doors"));
            Host.TapButton("GO..!");
            Host.Frame();
            Assert.Equal(1f, Time.timeScale);
            Assert.False(Host.Shows("Find 3 Keys to pass \n through 3 doors"));
        }
    }

    [Fact]
    public void WallsWaterAndStoppingKillTheRunner()
    {
        // Cube kills through a collision, the other two through trigger entries. scoreset kills
        // only when the runner is slow afterwards, so its velocity is dropped to 0.5 before the
        // frame is run.
        foreach (string death in new[] { "Cube", "FellInWater", "scoreset" })
        {
            Host.Reset();
            PlayerControlTouch4 runner = Runner(true);
            if (death == "Cube") Host.Collide(runner.gameObject, Marker(death));
            else Host.TriggerEnter(runner.gameObject, Marker(death));
            if (death == "scoreset") runner.rigidbody.velocity = new Vector3(0, 0, 0.5f);
            Host.Frame();
            AssertDiesAndReloads(runner, dieSound, "level4", death == "scoreset" ? 0.9f : 1);
        }
    }

    [Fact]
    public void LevelEndLeadsToLevelFive()
    {
        PlayerControlTouch4 runner = Runner(true);
        Host.TriggerEnter(runner.gameObject, Marker("Level4End"));
        Host.Frame();
        // Completion is recorded in Level4_Completed in the same frame that Level5 is loaded.
        Assert.Equal(1, PlayerPrefs.GetInt("Level4_Completed"));
        Assert.Equal("Level5", Host.LastLevel);
    }

    [Fact]
    public void SpeedIsClampedToFifteenAndQuickTurnsAreDropped()
    {
        PlayerControlTouch4 runner = Runner(true);
        // A speed of 20 along z must be cut to exactly 15 within one frame.
        runner.rigidbody.velocity = new Vector3(0, 0, 20);
        Host.Frame();
        Assert.Equal(15f, runner.rigidbody.velocity.z);
        runner.rigidbody.velocity = new Vector3(0, 0, 4);
        // 1.1 s pass before the first swipe. The right swipe then turns the heading from +z to +x
        // and keeps the speed at 4.
        Host.Run(1.1f);
        Swipe("right");
        Host.Frame();
        Assert.Equal(new Vector3(4, 0, 0), runner.rigidbody.velocity);
        // A right swipe 0.2 s after a turn is dropped, so the velocity stays (4,0,0). A third
        // swipe another 0.2 s later, 0.4 s after the turn, is accepted and turns +x into -z.
        Host.Run(0.2f);
        Swipe("right");
        Host.Frame();
        Assert.Equal(new Vector3(4, 0, 0), runner.rigidbody.velocity);
        Host.Run(0.2f);
        Swipe("right");
        Host.Frame();
        Assert.Equal(new Vector3(0, 0, -4), runner.rigidbody.velocity);
        // Runs to an absolute time of 3.6 s, however much time has passed so far. The left swipe
        // then turns -z back to +x, and a further left swipe 0.2 s later is dropped again.
        Host.Run(3.6f - Time.time);
        Swipe("left");
        Host.Frame();
        Assert.Equal(new Vector3(4, 0, 0), runner.rigidbody.velocity);
        Host.Run(0.2f);
        Swipe("left");
        Host.Frame();
        Assert.Equal(new Vector3(4, 0, 0), runner.rigidbody.velocity);
    }

    [Fact]
    public void KeysOpenTheirDoorsOnce()
    {
        // A zero force is used because the key and door steps do not depend on the heading.
        Level4Clues clues = Clues(Vector3.zero);
        GameObject door1 = Make("Door1", typeof(UnityEngine.Animation), typeof(PlayAnim));
        GameObject door2 = Make("Door2", typeof(UnityEngine.Animation), typeof(PlayAnim2));
        GameObject door3 = Make("Door3", typeof(UnityEngine.Animation), typeof(PlayAnim3));
        // The spacing differs from message to message; each string must match exactly what
        // Level4Clues shows for that key.
        string[] messages = { "Yahoo!! First key found", "Yahoo!!Second key found", "Yahoo!!Final key found" };
        // Each pass picks up key n and checks that foundkey and foundkeycoll both become n. After
        // two seconds the message must be gone and the key object destroyed. The pass then enters
        // door n's trigger, which by now has its key.
        for (int n = 1; n <= 3; n++)
        {
            GameObject key = Marker("Doorkey" + n);
            Host.TriggerEnter(clues.gameObject, key);
            Host.Frame();
            Assert.True(Host.Shows(messages[n - 1]));
            Assert.Equal(n, PlayerPrefs.GetInt("foundkey"));
            Assert.Equal(n, PlayerPrefs.GetInt("foundkeycoll"));
            Host.Run(2);
            Assert.False(Host.Shows(messages[n - 1]));
            Assert.True(key == null);
            Host.TriggerEnter(clues.gameObject, Marker("DoorTrigger" + n));
            // Three frames give the door scripts time to react to the prefs and start their
            // animations.
            Host.Frames(3);
        }
        Assert.Equal(3, clues.audio.played.Count(c => c == clues.KeySound));
        Assert.Equal(3, clues.audio.played.Count(c => c == clues.DoorSound));
        // Door 2 plays the same clip name as door 1, and door 3 plays finaldooropen. Each door
        // plays exactly once, even though its script ran over several frames. Door 1 is set to
        // speed 2 and door 3 to speed 1.
        Assert.Equal(new[] { "door1open" }, door1.animation.played);
        Assert.Equal(new[] { "door1open" }, door2.animation.played);
        Assert.Equal(new[] { "finaldooropen" }, door3.animation.played);
        Assert.Equal(2f, door1.animation["door1open"].speed);
        Assert.Equal(1f, door3.animation["finaldooropen"].speed);
    }

    [Fact]
    public void DoorWithoutItsKeyStaysShut()
    {
        Level4Clues clues = Clues(Vector3.zero);
        // Entering door 2's trigger with no keys found shows a refusal message that clears after
        // two seconds, and 2keyfound stays 0.
        Host.TriggerEnter(clues.gameObject, Marker("DoorTrigger2"));
        Host.Frame();
        Assert.True(Host.Shows("Don't have key for door"));
        Assert.Equal(0, PlayerPrefs.GetInt("2keyfound"));
        Host.Run(2);
        Assert.False(Host.Shows("Don't have key for door"));
    }

    [Fact]
    public void SavedKeysComeBackAtStart()
    {
        // foundkey is set to 2 before the clue reader exists. Its start-up then restores
        // foundkey1, foundkey2 and foundkey_coll_2, and leaves foundkey3 and foundkey_Coll_1
        // false.
        PlayerPrefs.SetInt("foundkey", 2);
        Level4Clues clues = Clues(Vector3.zero);
        Host.Frame();
        Assert.True(clues.foundkey1 && clues.foundkey2 && clues.foundkey_coll_2);
        Assert.False(clues.foundkey3 || clues.foundkey_Coll_1);
    }

    [Fact]
    public void CluesShowForTwoSecondsWhenTheirConditionsHold()
    {
        // x and z are forces of 10 along each axis. Each table row pairs a clue trigger with the
        // foundkey count and heading under which it must show, and with its expected text.
        Vector3 x = new Vector3(10, 0, 0), z = new Vector3(0, 0, 10);
        var table = new[]
        {
            new { name = "3keys43Doors", key = 0, force = -1 * x, text = "Find 3 keys for 3 Doors" },
            new { name = "EvnRtOdLt", key = 0, force = Vector3.zero, text = "Even is Right&Odd is Left" },
            new { name = "Take30/6", key = 0, force = -1 * z, text = "Go 30/6 for door1" },
            new { name = "Prev*4/5", key = 0, force = z, text = "Prev" },
            new { name = "Take2&2", key = 2, force = x, text = "Go 2&2" },
            new { name = "2&5&1&3&4", key = 3, force = x, text = "GO 2,5,1,3,4 to escape..!!" },
        };
        foreach (var clue in table)
        {
            Host.Reset();
            PlayerPrefs.SetInt("foundkey", clue.key);
            Level4Clues clues = Clues(clue.force);
            Host.Frame();
            GameObject trigger = Marker(clue.name);
            Host.TriggerEnter(clues.gameObject, trigger);
            Host.Frame();
            // The Prev clue is checked through the prev45 flag instead of shown text.
            Assert.True(clue.text == "Prev" ? clues.prev45 : Host.Shows(clue.text), clue.name);
            Host.Run(2);
            // Every shown clue's trigger must be destroyed within two seconds, so it cannot fire
            // twice.
            Assert.True(trigger == null, clue.name);
        }
        // A fresh clue reader entering Level4End loads Level5 at once, without a frame having run.
        Host.TriggerEnter(Clues(Vector3.zero).gameObject, Marker("Level4End"));
        Assert.Equal("Level5", Host.LastLevel);
    }

    [Fact]
    public void CluesFollowTheLatestKey()
    {
        // A force of (-10,0,-10) is used for every clue here. Only the latest key decides which
        // clue is live.
        Level4Clues clues = Clues(new Vector3(-10, 0, -10));
        string[] clueNames = { "DontTakeLeft", "Take25", "WrongTurn" };
        string[] texts = { "Dont Go Left", "Take 25", "OOPS!!You Took WrongTurn" };
        // After key n, only the clue at index n-1 shows and has its trigger removed; the other two
        // neither show nor disappear. For example, after key 2 only Take25 shows "Take 25".
        for (int key = 1; key <= 3; key++)
        {
            Host.TriggerEnter(clues.gameObject, Marker("Doorkey" + key));
            Host.Run(2.1f);
            for (int c = 0; c < 3; c++)
            {
                GameObject trigger = Marker(clueNames[c]);
                Host.TriggerEnter(clues.gameObject, trigger);
                Host.Frame();
                Assert.Equal(c == key - 1, Host.Shows(texts[c]));
                Host.Run(2.1f);
                Assert.Equal(c == key - 1, trigger == null);
            }
        }
    }

    [Fact]
    public void ObstacleTriggersPlayEachObstacleOncePerSet()
    {
        Level4Clues clues = Clues(Vector3.zero);
        // Obstacle i is paired with its own ObsAnima script. Entering AnimTrg i must make that
        // obstacle play obsanima i exactly once over three frames, at speed 1.5 for obstacle 2 and
        // 1 for the others.
        System.Type[] obstacles = { typeof(ObsAnima1), typeof(ObsAnima2), typeof(ObsAnima3), typeof(ObsAnima4) };
        for (int i = 1; i <= 4; i++)
        {
            GameObject obstacle = Make("Obstacle" + i, typeof(UnityEngine.Animation), obstacles[i - 1]);
            Host.TriggerEnter(clues.gameObject, Marker("AnimTrg" + i));
            Host.Frames(3);
            Assert.Equal(new[] { "obsanima" + i }, obstacle.animation.played);
            Assert.Equal(i == 2 ? 1.5f : 1f, obstacle.animation["obsanima" + i].speed);
        }
    }
}
