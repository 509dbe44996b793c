/*
 * Plays the bowling scene by taps and frames and checks the ball's placement, the power and spin
 * read from the two gauges, the strike and game-over results, and where each button leads. Bowling
 * builds the scene and runs its first frame, and Throw chains START, the placement tap and both
 * SET taps. BallReachesChecker fires the checker trigger and runs 2.1 seconds. The remaining
 * strike count passes through the PlayerPrefs key StrikesRem: a test seeds it before the scene
 * starts and reads it after REPLAY or NEXT.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BowlingTests : SceneTest
{
    bowlingball game;
    GameObject[] pins;

    /// <summary>The bowling scene: its camera, the lane, ten pins and the ball with the game script, started; null leaves no strike count saved.</summary>
    bowlingball Bowling(int? strikesLeft)
    {
        // With null the key stays unset, and the first test then expects the three-strike message.
        if (strikesLeft != null) PlayerPrefs.SetInt("StrikesRem", strikesLeft.Value);
        GameObject camera = MenuCamera();
        At(Make("Lane", typeof(BoxCollider)), 0, -4, 0).GetComponent<BoxCollider>().size = new Vector3(20, 2, 1);
        pins = Enumerable.Range(0, 10).Select(i => Make("Pin" + i)).ToArray();
        game = Make("Ball", typeof(ConstantForce), typeof(AudioSource), typeof(bowlingball)).GetComponent<bowlingball>();
        game.ball = game.gameObject;
        game.cam = camera;
        game.pins = pins;
        game.RollingSound = new AudioClip();
        game.Yeah = new AudioClip();
        // Screen.width divided by these gives the gauge bars the asserts rebuild: at width 1280,
        // power starts at 128 and is 320 wide, and spin starts at about 853.3 and is 320 wide.
        game.rectx = 10;
        game.recwid = 4;
        game.rectx_1 = 1.5f;
        game.recwid_1 = 4;
        Host.Frame();
        return game;
    }

    /// <summary>START, the ball placed on the lane, both gauges set and the ball launched.</summary>
    void Throw()
    {
        Host.TapButton("START");
        Host.TapButton(game.style4);
        Host.Frames(7);
        Host.TapButton("SET");
        Host.Frames(3);
        Host.TapButton("SET");
        Host.Frame();
    }

    /// <summary>REPLAY beside START, which the reset ball shows over the middle of REPLAY.</summary>
    static void TapReplay()
    {
        // GUI.Button flips y with Screen.height, so this tap lands 440 from the top.
        Host.Tap(450, Screen.height - 440);
        Host.Frame();
    }

    void BallReachesChecker()
    {
        Host.TriggerEnter(game.gameObject, Marker("Checker"));
        Host.Run(2.1f);
    }

    [Fact]
    public void StrikeFromAPlacedAndSetBall()
    {
        Bowling(null);
        Assert.True(Host.Shows("Get 3 more continous strikes to \n find address"));
        Host.TapButton("START");
        Host.TapButton(game.style4);
        Assert.Equal(-0.254f, game.ball.transform.position.x, 3);
        Assert.Equal(-2f, game.ball.transform.position.z);
        Host.Frames(7);
        Host.TapButton("SET");
        float start = Screen.width / game.rectx, bar = Screen.width / game.recwid;
        // Right of the bar's middle, power falls toward the end in tenths: a pointer at 300 gives
        // (448 - 300) / 10 = 14.8, and a pointer at 200 gives (200 - 128) / 7.5 = 9.6.
        float power = game.ptr1_x >= start + bar / 2 ? (start + bar - game.ptr1_x) / 10 : (game.ptr1_x - start) / 7.5f;
        Assert.Equal(power, (float)game.BallForce, 3);
        Host.Frames(3);
        Host.TapButton("SET");
        // Spin is the pointer's distance from the bar's middle, 853.3 + 160 = 1013.3, divided by
        // 500 and negated: a pointer at 1100 gives -0.173.
        float spin = -(game.ptr2_x - (Screen.width / game.rectx_1 + Screen.width / game.recwid_1 / 2)) / 500;
        Assert.Equal(spin, (float)game.BallSpin, 4);
        Host.Frame();
        Assert.Equal(power, game.ball.constantForce.force.z, 3);
        Assert.Equal(spin, game.ball.constantForce.torque.z, 4);
        Assert.Contains(game.RollingSound, game.audio.played);

        // With every pin moved down the lane the test expects a strike; the game-over test moves
        // only one pin per ball.
        foreach (GameObject pin in pins) pin.transform.position = new Vector3(0, -0.2f, 5);
        BallReachesChecker();
        Assert.True(Host.Shows("STRIKEEY..!"));
        Assert.Contains(game.Yeah, game.audio.played);
        Assert.Equal(2, game.BallNumber);
        TapReplay();
        Assert.Equal(2, PlayerPrefs.GetInt("StrikesRem"));
        Assert.Equal("Level5_1", Host.LastLevel);
    }

    [Fact]
    public void ThreeBallsWithoutAStrikeEndTheGame()
    {
        Bowling(2);
        for (int ball = 1; ball <= 3; ball++)
        {
            Throw();
            pins[ball].transform.position = new Vector3(0, -0.2f, 5);
            BallReachesChecker();
            Assert.Equal(ball == 3, Host.Shows("GAME OVER..!"));
        }
        TapReplay();
        Assert.Equal(3, PlayerPrefs.GetInt("StrikesRem"));
        Assert.Equal("Level5_1", Host.LastLevel);
    }

    [Fact]
    public void BallIsPlacedOnlyInsideTheLane()
    {
        Bowling(3);
        Host.TapButton("START");
        // A tap outside the lane is expected to count as a choice while leaving the ball where it
        // was.
        Host.Tap(380, 54);
        Host.Frame();
        Assert.Equal(1, game.ChoiceCount);
        Assert.Equal(0f, game.ball.transform.position.x);
    }

    [Fact]
    public void LastStrikeGivesTheAddressAndNextLeadsBack()
    {
        // With no strikes left the address shows at once, and NEXT records BowlingCompleted and
        // returns to Level5.
        Bowling(0);
        Assert.True(Host.Shows("Go through old pool bridge \n to LIVE-IN club"));
        Host.TapButton("NEXT");
        Assert.Equal(1, PlayerPrefs.GetInt("BowlingCompleted"));
        Assert.Equal("Level5", Host.LastLevel);
    }

    [Fact]
    public void MenuButtonLeavesForTheMainMenu()
    {
        Bowling(3);
        Host.TapButton(game.menu);
        Assert.Equal("MainMenu", Host.LastLevel);
    }
}
