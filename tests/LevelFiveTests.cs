/*
 * Runs level 5 with its checkpoints, streets, bridges, clubs, car-shooting round and bombs, plus
 * the small spawning scripts, and checks what each trigger, tap and stretch of time leads to.
 * Level builds the runner scene, runs one frame and can press GO; Enter fires a named trigger on
 * the runner. Progress lives in PlayerPrefs keys such as lifes, BowlingCompleted, Clue2Comp,
 * Clue3Visited and Carsno. Tests seed these before the scene starts or set them mid-run to open
 * bridges and clubs. Time.timeScale of 0 shows that a message or mini game has frozen play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelFiveTests : SceneTest
{
    /// <summary>
    /// Separate clip instances let each played list be matched to one sound.
    /// </summary>
    AudioClip dieSound = new AudioClip(), blast = new AudioClip(), yeah = new AudioClip();
    PlayerControlTouch5 runner;

    /// <summary>Level 5 as its scene holds it; with go set, GO is pressed and the runner runs along +x at 4.</summary>
    PlayerControlTouch5 Level(bool go)
    {
        runner = Runner<PlayerControlTouch5>();
        runner.minforce = 10;
        runner.vel = 15;
        runner.DieSound = dieSound;
        runner.Blast = blast;
        runner.Yeah = yeah;
        runner.flames = Make("Flames");
        runner.BombArea = Enumerable.Range(1, 6).Select(i => Make("BombArea" + i)).ToArray();
        runner.MainCameras = Make("MainCameras", typeof(Camera));
        runner.CameraPlay = At(Make("CameraPlay", typeof(Camera), typeof(AudioSource), typeof(Clue2_L5_Cntrllr)), 0, 0, -10);
        // Starts inactive; the Live-in club round turns it on and the main cameras off, then swaps
        // them back at its end.
        runner.CameraPlay.SetActive(false);
        Make("FingerGestures", typeof(FingerGestures));
        Host.Frame();
        if (go)
        {
            Host.TapButton("GO..!");
            // Set by hand because the scene has no physics simulation; the runner then moves 4
            // along +x.
            runner.rigidbody.velocity = new Vector3(4, 0, 0);
        }
        return runner;
    }

    void Enter(string trigger) { Host.TriggerEnter(runner.gameObject, Marker(trigger)); }

    void AssertDiesAndReloads() { AssertDiesAndReloads(runner, dieSound, "level5", 1); }

    [Fact]
    public void FirstAttemptStartsFrozenWithTheIntro()
    {
        Level(false);
        // With no lifes or mission keys, the runner starts at the first-attempt point, pushed
        // along +x by minforce 10, with play frozen until GO.
        Assert.Equal(new Vector3(1861.35f, 63.74103f, 2359.455f), runner.transform.position);
        Assert.Equal(new Vector3(10, 0, 0), runner.constantForce.force);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Host.Shows("Visit WillsClub, LiveInClub, BadsClub \n and do missions there to \n find adress to home..!"));
        Host.TapButton("GO..!");
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Host.Shows("Visit WillsClub, LiveInClub, BadsClub \n and do missions there to \n find adress to home..!"));
    }

    [Fact]
    public void CheckpointsAreTakenLatestFirst()
    {
        string[] keys = { "BowlingCompleted", "Clue2Comp", "Clue3Visited" };
        Vector3[] points = { new Vector3(2003.987f, 60.5128f, 2916.251f), new Vector3(2915.635f, 60.5128f, 2180.669f), new Vector3(2861.932f, 60.5128f, 2438.258f) };
        Vector3[] forces = { new Vector3(10, 0, 0), new Vector3(0, 0, 10), new Vector3(-10, 0, 0) };
        // Round done sets lifes to done and sets the first done + 1 mission keys. The latest key
        // decides, so round 2, with all three keys, starts at the Clue3Visited point, pushed along
        // -x, with Clue3Playing on.
        for (int done = 0; done < 3; done++)
        {
            Host.Reset();
            PlayerPrefs.SetInt("lifes", done);
            for (int k = 0; k <= done; k++) PlayerPrefs.SetInt(keys[k], 1);
            Level(false);
            Assert.Equal(points[done], runner.transform.position);
            Assert.Equal(forces[done], runner.constantForce.force);
            Assert.Equal(done == 2, runner.Clue3Playing);
        }
        Vector3[] attempts = { new Vector3(1896.869f, 63.74103f, 2018.601f), new Vector3(2105.78f, 63.74103f, 2174.323f) };
        // Without mission keys, lifes 1 and 2 each give their own start, both pushed along +z.
        for (int attempt = 1; attempt <= 2; attempt++)
        {
            Host.Reset();
            PlayerPrefs.SetInt("lifes", attempt);
            Level(false);
            Assert.Equal(attempts[attempt - 1], runner.transform.position);
            Assert.Equal(new Vector3(0, 0, 10), runner.constantForce.force);
        }
    }

    [Fact]
    public void WallsAndStoppingAfterTheMarkerKill()
    {
        Level(true);
        Host.Collide(runner.gameObject, Marker("Cube"));
        Host.Frame();
        AssertDiesAndReloads();

        Host.Reset();
        Level(true);
        // Passing the scoreset marker does not kill by itself, but stopping after it does, and the
        // marker is gone by then; that death is asserted with 0.9 where the wall death uses 1.
        GameObject marker = Marker("scoreset");
        Host.TriggerEnter(runner.gameObject, marker);
        Host.Frame();
        Assert.DoesNotContain(dieSound, runner.audio.played);
        runner.rigidbody.velocity = Vector3.zero;
        Host.Frame();
        Assert.True(marker == null);
        AssertDiesAndReloads(runner, dieSound, "level5", 0.9f);
    }

    [Fact]
    public void StreetsShowTheirNamesAndJumpsComeDown()
    {
        Level(true);
        Enter("WillsClub");
        Host.Frame();
        Assert.True(Host.Shows("WILLS CLUB STREET"));
        // The street name is gone within three seconds.
        Host.Run(3);
        Assert.False(Host.Shows("WILLS CLUB STREET"));

        Swipe("up");
        Host.Frame();
        // An up swipe gives jump speed 25 and a downward force of 30, which is cleared within a
        // second.
        Assert.Equal(25f, runner.rigidbody.velocity.y);
        Assert.Equal(-30f, runner.constantForce.force.y);
        Host.Run(1);
        Assert.Equal(0f, runner.constantForce.force.y);
    }

    [Fact]
    public void BridgesOpenOnlyAfterTheirMissions()
    {
        Level(true);
        // A closed bridge freezes play, stops the push and names the mission that opens it; Go
        // Back resumes play and pushes the runner back along -x at 10.
        Enter("PoolBridge2");
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(Vector3.zero, runner.constantForce.force);
        Assert.True(Host.Shows("Visit Wills club and get three strikes"));
        Host.TapButton("Go Back!");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(-10f, runner.constantForce.force.x);
        Enter("PoolBridge1");
        Host.Frame();
        Assert.True(Host.Shows("Visit Live-in club near Old Pool Bridge"));
        Host.TapButton("Go Back!");

        // With the bowling and Live-in missions both recorded, the bridges let the runner through
        // and show their names without freezing play.
        PlayerPrefs.SetInt("BowlingCompleted", 1);
        PlayerPrefs.SetInt("Clue2Comp", 1);
        Enter("PoolBridge2");
        Enter("PoolBridge1");
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Host.Shows("Old Pool Bridge") && Host.Shows("New Pool Bridge"));
    }

    [Fact]
    public void BridgeGateNeedsSixBombsAndHomeEndsTheGame()
    {
        Level(true);
        Enter("BridgeGate");
        Host.Frame();
        Assert.True(Host.Shows("All  six bombs are not diffused"));
        Assert.Equal(0f, Time.timeScale);
        Host.TapButton("Go Back!");
        Assert.Equal(1f, Time.timeScale);

        // Set directly instead of defusing six bombs. The gate then opens and records
        // Clue3Completed, and the home trigger leads to the main menu after a second.
        runner.DiffusedBombs = 6;
        Enter("BridgeGate");
        Host.Frame();
        Assert.True(Host.Shows("Beware of slippery road"));
        Assert.Equal(1, PlayerPrefs.GetInt("Clue3Completed"));

        Enter("Lev5End");
        Host.Frame();
        Assert.True(Host.Shows("Haha..!!Finally reached home!"));
        Host.Run(1);
        Assert.Equal("MainMenu", Host.LastLevel);
    }

    [Fact]
    public void VisitedClubsSaySo()
    {
        Level(true);
        // The keys are set after the scene has started, so the runner keeps its first-attempt
        // start while the clubs treat themselves as visited.
        PlayerPrefs.SetInt("BowlingCompleted", 1);
        PlayerPrefs.SetInt("Clue2Visited", 1);
        PlayerPrefs.SetInt("Clue3Visited", 1);
        Enter("Clue1");
        Host.Frame();
        Assert.True(runner.Clue1Visited && Host.Shows("Already visited this club"));
        Enter("Clue2");
        Enter("Clue3");
        Host.Frame();
        Assert.True(runner.Clue2Visited);
        // A visited Bads club neither starts its mission nor freezes play, and no club loads a
        // level.
        Assert.False(runner.Clue3Started);
        Assert.Equal(1f, Time.timeScale);
        Host.Run(3);
        Assert.False(Host.Shows("Already visited this club"));
        Assert.Empty(Host.Levels);
    }

    [Fact]
    public void WillsClubLeadsToTheBowling()
    {
        Level(true);
        // Without BowlingCompleted, the Wills club sends the runner to the bowling scene.
        Enter("Clue1");
        Host.Frame();
        Assert.Equal("Level5_1", Host.LastLevel);
    }

    [Fact]
    public void LiveInClubPlaysOneCarShootingRound()
    {
        PlayerPrefs.SetInt("Carsno", 2);
        Level(true);
        GameObject car = Make("Car0");
        // Car0's collider is placed at z -5, in front of the shooting camera at z -10.
        At(Marker("CarCollider"), 0, 0, -5).transform.parent = car.transform;
        Clue2_L5_Cntrllr sniper = runner.CameraPlay.GetComponent<Clue2_L5_Cntrllr>();
        sniper.cars = new[] { car, Make("Car1"), Make("Car2"), Make("Car3") };
        sniper.particle = Make("Impact");
        sniper.Sniper = new AudioClip();

        Enter("Clue2");
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Clue2Visited"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(runner.MainCameras.activeSelf);
        Assert.Same(runner.CameraPlay.camera, Camera.main);
        Assert.True(Host.Shows("Blast as many cars as possible \n to make way to Club 3\n Hold,Aim & Release to Fire!"));
        Host.TapButton("Start");
        Assert.Equal(1f, Time.timeScale);

        Host.Hold(100, 100);
        Host.Frame();
        Assert.Equal(100, sniper.DirX);
        // At 1280 by 720 the release point is x = 640 - 160 = 480 and y = 360 + (180 + diff) / 2,
        // and a shot there is expected to hit Car0.
        float y = Screen.height / 2f + (Screen.height / 4 + sniper.diff) / 2;
        Host.Release(Screen.width / 2f - Screen.width / 8, y);
        Host.Frame();
        Assert.Contains(sniper.Sniper, sniper.audio.played);
        Assert.Equal(2, Host.Objects.Count(o => o.name == "Impact(Clone)"));
        // A hit raises Carsno from the seeded 2 to 3, flags the car under its name and destroys
        // it.
        Assert.Equal(3, PlayerPrefs.GetInt("Carsno"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car0"));
        Assert.True(car == null);

        // Forty seconds end the round: the cameras swap back, Clue2Comp is set, the runner moves
        // to the Live-in checkpoint, and play waits for Start.
        Host.Run(40);
        Assert.True(runner.MainCameras.activeSelf);
        Assert.False(runner.CameraPlay.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Clue2Comp"));
        Assert.Equal(new Vector3(2915.635f, 60.5128f, 2180.669f), runner.transform.position);
        Assert.Equal(0f, Time.timeScale);
        Host.TapButton("Start");
        Assert.Equal(1f, Time.timeScale);
        // After the round, a jump and the now open New Pool Bridge still work.
        runner.rigidbody.velocity = new Vector3(0, 0, 4);
        Host.Run(1.6f);
        Swipe("up");
        Host.Frame();
        Assert.Equal(25f, runner.rigidbody.velocity.y);
        Enter("PoolBridge1");
        Host.Frame();
        Assert.True(Host.Shows("New Pool Bridge"));
    }

    [Fact]
    public void CarsComeFiveSecondsApartWithoutCopiesSendingMore()
    {
        PlayerPrefs.SetInt("Carsno", 5);
        GameObject car = Make("Car", typeof(CarAnima));
        car.GetComponent<CarAnima>().Car = car;
        At(Marker("CarCollider"), 0, 1, 0).transform.parent = car.transform;
        // The test expects no copy at 4.9 seconds and one at 5.1, whose collider child sits at y
        // of about 51.009; by 25.1 seconds it expects exactly three copies.
        Host.Run(4.9f);
        Assert.DoesNotContain(Host.Objects, o => o.name == "Car(Clone)");
        Host.Run(0.2f);
        Assert.Single(Host.Objects, o => o.name == "Car(Clone)");
        Assert.Equal(51.00916f, Host.Objects.Last(o => o.name == "CarCollider").transform.position.y, 3);
        Host.Run(20);
        Assert.Equal(3, Host.Objects.Count(o => o.name == "Car(Clone)"));
    }

    [Fact]
    public void MarkedCarsAreMovedAwayAndEdgeShotsAimAtTheDrawnScope()
    {
        StaticCarCounting counting = Make("Counter", typeof(StaticCarCounting)).GetComponent<StaticCarCounting>();
        counting.CarCounting = Enumerable.Range(0, 4).Select(i => Make("Car" + i)).ToArray();
        GameObject collider = At(Marker("CarCollider"), 0, 0, -5);
        collider.transform.parent = counting.CarCounting[1].transform;
        Clue2_L5_Cntrllr sniper = At(Make("CameraPlay", typeof(Camera), typeof(AudioSource), typeof(Clue2_L5_Cntrllr)), 0, 0, -10).GetComponent<Clue2_L5_Cntrllr>();
        sniper.cars = counting.CarCounting;
        sniper.particle = Make("Impact");
        PlayerPrefs.SetInt("Car1", 1);
        Host.Frame();
        // Car1, flagged in PlayerPrefs, is moved to y -100, and its child collider goes with it
        // because moving a transform moves its children.
        Assert.Equal(new[] { 0f, -100f, 0f, 0f }, counting.CarCounting.Select(c => c.transform.position.y));
        Assert.Equal(-100f, collider.transform.position.y);

        Host.Hold(100, 100);
        Host.Frame();
        Host.Release(Screen.width / 2f - Screen.width / 8, Screen.height / 2f + (Screen.height / 4 + sniper.diff) / 2);
        Host.Frame();
        // The same centre shot as in the car round now finds no collider, so Carsno stays 0 and
        // Car1 survives.
        Assert.Equal(0, PlayerPrefs.GetInt("Carsno"));
        Assert.False(counting.CarCounting[1] == null);

        // Screen.height / 10 gives 72 pixels per world unit, so this collider sits 480 / 72, about
        // 6.67 units, off the centre line.
        float pixels = Screen.height / 10f;
        At(Marker("CarCollider"), (Screen.width / 2f - Screen.width / 8) / pixels, 0, -5).transform.parent = counting.CarCounting[2].transform;
        // A hold and release near the right edge, at x 1260 and y 360 + 160 = 520, is expected to
        // hit the collider under Car2.
        Host.Hold(Screen.width - 20, Screen.height / 2f + Screen.width / 8);
        Host.Frame();
        Host.Release(Screen.width - 20, Screen.height / 2f + Screen.width / 8);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Carsno"));
        Assert.True(counting.CarCounting[2] == null);
    }

    /// <summary>Into the Bads club, through the five hints, and into bomb area 1 with its wire clue open.</summary>
    void OpenBombOne()
    {
        Level(true);
        Enter("Clue3");
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Host.Shows("6 Bombs are placed here"));
        // The pause and play buttons are hidden while the hints show.
        Assert.DoesNotContain(Host.Shown, i => i.style == runner.pause || i.style == runner.play);
        for (int i = 0; i < 5; i++) Host.TapButton("NEXT");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("Clue3Visited"));
        Host.Frame();
        // 150 shows once play resumes, the same number of seconds the countdown test runs.
        Assert.True(Host.Shows("150"));
        Enter("Bomb1");
        Host.Frame();
        // Tapping the bomb freezes play; help then opens the wire clue.
        Host.TapButton(runner.BombTex);
        Assert.Equal(0f, Time.timeScale);
        Host.TapButton(runner.help);
    }

    [Fact]
    public void RightWireCountsDefuseTheBomb()
    {
        OpenBombOne();
        // Three RED taps and ten BROWN taps are the counts that defuse bomb 1.
        for (int i = 0; i < 3; i++) Host.TapButton("RED");
        for (int i = 0; i < 10; i++) Host.TapButton("BROWN");
        Host.TapButton("Diffuse");
        Assert.Equal(1, runner.DiffusedBombs);
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains(yeah, runner.audio.played);
        Host.Frame();
        // The defused bomb area is destroyed by the next frame, and the pause button returns.
        Assert.True(runner.BombArea[0] == null);
        Assert.Contains(Host.Shown, i => i.style == runner.pause);
        Enter("Bomb2");
        Host.Frame();
        Host.TapButton(runner.BombTex);
        // For bomb 2 the wire buttons stay hidden until help is tapped again.
        Assert.False(Host.Shows("RED") || Host.Shows("BROWN"));
        Host.TapButton(runner.help);
        Assert.True(Host.Shows("RED"));
    }

    [Fact]
    public void WrongWireCountsBlowUp()
    {
        OpenBombOne();
        // A single RED tap is a wrong count: the blast plays, one Flames copy appears, and the
        // runner dies.
        Host.TapButton("RED");
        Host.TapButton("Diffuse");
        Assert.Equal(0, runner.DiffusedBombs);
        Assert.Contains(blast, runner.audio.played);
        Assert.Single(Host.Objects, o => o.name == "Flames(Clone)");
        Host.Frame();
        AssertDiesAndReloads();
    }

    [Fact]
    public void CountdownRunningOutBlowsUp()
    {
        OpenBombOne();
        // The bomb tap left play frozen, so time is restarted by hand for the countdown to run.
        Time.timeScale = 1;
        Host.Run(150);
        Assert.Single(Host.Objects, o => o.name == "Flames(Clone)");
        AssertDiesAndReloads();
    }

    [Fact]
    public void WorldPiecesAppearInTurn()
    {
        level5instatiation world = Make("World", typeof(level5instatiation)).GetComponent<level5instatiation>();
        world.MyWorld1 = Make("MyWorld1");
        world.MyWorld2 = Make("MyWorld2");
        world.MyWorld3 = Make("MyWorld3");
        // Each piece is checked 0.1 seconds before and after its time. For the second piece, 3 -
        // 0.1 - 1.1 = 1.8 seconds are run to reach 2.9, then 0.2 more to reach 3.1.
        float[] seconds = { 1, 3, 6 };
        float elapsed = 0;
        for (int i = 0; i < 3; i++)
        {
            Host.Run(seconds[i] - 0.1f - elapsed);
            Assert.DoesNotContain(Host.Objects, o => o.name == "MyWorld" + (i + 1) + "(Clone)");
            Host.Run(0.2f);
            elapsed = seconds[i] + 0.1f;
            Assert.Single(Host.Objects, o => o.name == "MyWorld" + (i + 1) + "(Clone)");
        }
    }
}
