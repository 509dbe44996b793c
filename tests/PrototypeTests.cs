/*
 * Drives each prototype script through frames, keys, clicks, touches, collisions and triggers,
 * then checks the resulting time scale, drawn labels, velocities, forces, played clips,
 * PlayerPrefs values and loaded levels. SceneTest's constructor resets Host before every fact, so
 * no state carries between tests. Each test builds only the objects it needs with Make, Marker or
 * Body. The tests assert an input's effect only after a following Host.Frame, so keep that order
 * when adding steps.
 */
using UnityEngine;
using Xunit;

public class PrototypeTests : SceneTest
{
    /// <summary>
    /// Builds an object named Player with the rigidbody, constant force, box collider and animation
    /// these scripts read, then the script T, then any extra types, and returns T. Unlike
    /// SceneTest.Runner, it adds a box collider and no audio source.
    /// </summary>
    static T Body<T>(params System.Type[] more) where T : MonoBehaviour
    {
        GameObject body = Make("Player", typeof(Rigidbody), typeof(ConstantForce), typeof(BoxCollider), typeof(UnityEngine.Animation), typeof(T));
        foreach (System.Type component in more) body.AddComponent(component);
        return body.GetComponent<T>();
    }

    [Fact]
    public void KeyboardRunnerLivesButtonsAndDeath()
    {
        playercontrol runner = Body<playercontrol>();
        runner.minforce = 10;
        // After the first frame the game is paused at time scale 0, three lives are shown and no
        // Menu button is drawn. Start sets the scale to 1, and Pause/Play toggles it between 0 and
        // 1.
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Host.Shows("Lives remaining : 3"));
        Assert.False(Host.Shows("Menu"));
        Host.TapButton("Start..!");
        Assert.Equal(1f, Time.timeScale);
        Host.TapButton("Pause/Play");
        Assert.Equal(0f, Time.timeScale);
        Host.TapButton("Pause/Play");
        Assert.Equal(1f, Time.timeScale);

        // A scoreset hit while the velocity is zero makes the next frame play collapse. After 0.9
        // s, lifes is saved as 1 and level 1 is loaded.
        Host.Collide(runner.gameObject, Marker("scoreset"));
        runner.rigidbody.velocity = Vector3.zero;
        Host.Frame();
        Assert.Equal("collapse", LastClip(runner));
        Host.Run(0.9f);
        Assert.Equal(1, PlayerPrefs.GetInt("lifes"));
        Assert.Equal(1, Host.LastLevel);

        // In a fresh scene with lifes stored as 3, the first frame sets it to 0 and loads level 0.
        Host.Reset();
        PlayerPrefs.SetInt("lifes", 3);
        Body<playercontrol>();
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("lifes"));
        Assert.Equal(0, Host.LastLevel);
    }

    [Fact]
    public void KeyboardRunnerJumpsTurnsAndIsNudged()
    {
        playercontrol runner = Body<playercontrol>();
        // minforce becomes the constant force pushed along the new heading after a turn, as the
        // check of (10, 0, 0) below shows.
        runner.minforce = 10;
        Host.Frame();
        Host.TapButton("Start..!");
        // From y 0.95 with no vertical speed, Up lifts the runner to 1.65, which is 0.7 higher.
        // With a vertical speed of -2, Up leaves it at 1.65, so a jump starts only while the
        // vertical speed is zero. Down then plays slide.
        runner.transform.position = new Vector3(0, 0.95f, 0);
        runner.rigidbody.velocity = new Vector3(0, 0, 5);
        Host.Frame();
        Host.Key(KeyCode.UpArrow);
        Host.Frame();
        Assert.Equal(1.65f, runner.transform.position.y, 4);
        runner.rigidbody.velocity = new Vector3(0, -2, 5);
        Host.Frame();
        Host.Key(KeyCode.UpArrow);
        Host.Frame();
        Assert.Equal(1.65f, runner.transform.position.y, 4);
        runner.rigidbody.velocity = new Vector3(0, 0, 5);
        Host.Key(KeyCode.DownArrow);
        Host.Frame();
        Assert.Equal("slide", LastClip(runner));

        // Mouse button 1 sets the x speed to 1, and button 0 sets it back to 0.
        Host.Click(1);
        Host.Frame();
        Assert.Equal(1f, runner.rigidbody.velocity.x);
        Host.Click(0);
        Host.Frame();
        Assert.Equal(0f, runner.rigidbody.velocity.x);

        // Right turns a +z speed of 5 into +x 5 and points the 10 force along +x. Left turns it
        // back to +z.
        Host.Key(KeyCode.RightArrow);
        Host.Frame();
        Assert.Equal(new Vector3(5, 0, 0), runner.rigidbody.velocity);
        Assert.Equal(new Vector3(10, 0, 0), runner.constantForce.force);
        Host.Key(KeyCode.LeftArrow);
        Host.Frame();
        Assert.Equal(new Vector3(0, 0, 5), runner.rigidbody.velocity);
        Host.TapButton("Menu");
        Assert.Equal(0, Host.LastLevel);
    }

    [Fact]
    public void SecondKeyboardRunnerStartsFromItsButtonAndTurns()
    {
        playercontrol2 runner = Body<playercontrol2>();
        runner.minforce = 10;
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Host.TapButton("Start..!");
        Assert.Equal(1f, Time.timeScale);
        Host.TapButton("Pause/Play");
        Assert.Equal(0f, Time.timeScale);
        Host.TapButton("Pause/Play");
        runner.rigidbody.velocity = new Vector3(0, 0, 5);
        // Each Right press is a quarter turn: +z 5 becomes +x 5, then -z 5.
        Host.Key(KeyCode.RightArrow);
        Host.Frame();
        Assert.Equal(new Vector3(5, 0, 0), runner.rigidbody.velocity);
        Host.Key(KeyCode.RightArrow);
        Host.Frame();
        Assert.Equal(new Vector3(0, 0, -5), runner.rigidbody.velocity);
        Host.TapButton("Menu");
        Assert.Equal(0, Host.LastLevel);
    }

    [Fact]
    public void PlayerRunsAndTurnsThroughTheFourHeadings()
    {
        Player player = Body<Player>();
        Host.Frame();
        Assert.Equal(new Vector3(0, 0, 5), player.rigidbody.velocity);
        // Four Right presses walk through +x, -z and -x and return to +z. Left from +z then gives
        // -x.
        Vector3[] headings = { new Vector3(5, 0, 0), new Vector3(0, 0, -5), new Vector3(-5, 0, 0), new Vector3(0, 0, 5) };
        foreach (Vector3 heading in headings)
        {
            Host.Key(KeyCode.RightArrow);
            Host.Frame();
            Assert.Equal(heading, player.rigidbody.velocity);
        }
        Host.Key(KeyCode.LeftArrow);
        Host.Frame();
        Assert.Equal(new Vector3(-5, 0, 0), player.rigidbody.velocity);
    }

    [Fact]
    public void CharacterStepsAtStartAndTurns()
    {
        // charcntrl stands at z 10 after its first frame. Each arrow key returns it to the origin,
        // and the w of 1 after Left is the identity rotation.
        charcntrl character = Make("Character", typeof(charcntrl)).GetComponent<charcntrl>();
        Host.Frame();
        Assert.Equal(new Vector3(0, 0, 10), character.transform.position);
        Host.Key(KeyCode.RightArrow);
        Host.Frame();
        Assert.Equal(0f, character.transform.position.magnitude, 3);
        Host.Key(KeyCode.LeftArrow);
        Host.Frame();
        Assert.Equal(0f, character.transform.position.magnitude, 3);
        Assert.Equal(1f, character.transform.rotation.w, 4);
    }

    [Fact]
    public void AnimationsFollowTheUpKey()
    {
        GameObject anmBody = Make("A", typeof(UnityEngine.Animation), typeof(anm));
        GameObject triggered = Make("B", typeof(BoxCollider), typeof(UnityEngine.Animation), typeof(animcntrl));
        animationtesting testing = Make("C", typeof(UnityEngine.Animation), typeof(animationtesting)).GetComponent<animationtesting>();
        // spee becomes the playback speed of jump_1, checked below as 0.5.
        testing.spee = 0.5f;
        // Without Up, a ground trigger leaves A and B silent while C plays Runinunity_1. With Up
        // held, A and B each play running once, and C switches to jump_1 and stays on it on the
        // next frame.
        Host.TriggerEnter(triggered, Marker("ground"));
        Host.Frame();
        Assert.Empty(anmBody.animation.played);
        Assert.Empty(triggered.animation.played);
        Assert.Equal("Runinunity_1", LastClip(testing));
        Assert.Equal(0.5f, testing.animation["jump_1"].speed);

        Host.Key(KeyCode.UpArrow);
        Host.TriggerEnter(triggered, Marker("ground"));
        Host.Frame();
        Assert.Equal(new[] { "running" }, anmBody.animation.played);
        Assert.Equal(new[] { "running" }, triggered.animation.played);
        Assert.Equal("jump_1", LastClip(testing));
        Host.Frame();
        Assert.Equal("jump_1", LastClip(testing));
    }

    [Fact]
    public void CoinSpinsWhenHitAndGoesWhenRaised()
    {
        GameObject coin = Make("Coin", typeof(Rigidbody), typeof(BoxCollider), typeof(UnityEngine.Animation), typeof(coincoll));
        // A rock collision plays nothing, while an animchar collision plays cointrans once.
        // Raising the coin to y 0.6 destroys it, which Unity's overloaded == null detects.
        Host.Collide(coin, Marker("rock"));
        Host.Collide(coin, Marker("animchar"));
        Host.Frame();
        Assert.Equal(new[] { "cointrans" }, coin.animation.played);
        Assert.False(coin == null);
        coin.transform.position = new Vector3(0, 0.6f, 0);
        Host.Frame();
        Assert.True(coin == null);
    }

    [Fact]
    public void GameOverCountsStopsAndReloadsWhenArmed()
    {
        gameover over = Body<gameover>();
        Host.Frame();
        // The first frame sets liferemain to 0 and loads no level.
        Assert.Equal(0, PlayerPrefs.GetInt("liferemain"));
        Assert.Empty(Host.Levels);

        // Lives stay at 3 until a frame runs. That frame saves liferemain as 2 and plays collapse.
        // Only after 0.9 s does lives drop to 2 and level1 load.
        Host.Collide(over.gameObject, Marker("scoreset"));
        Assert.Equal(3, over.lives);
        Host.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("liferemain"));
        Assert.Equal("collapse", LastClip(over));
        Host.Run(0.9f);
        Assert.Equal(2, over.lives);
        Assert.Equal(new object[] { "level1" }, Host.Levels);
    }

    [Fact]
    public void OscillatorsPushOnlyOnTheirWay()
    {
        oscillatormove swing = Body<oscillatormove>();
        oscillatormove2 swing2 = Body<oscillatormove2>();
        // Starting from force (7, 0, 7) with maxforce 4: swing, moving up and toward -z, gets y
        // and z set to 4. swing2, moving up and toward +x, gets x -4 and y 4. Once swing moves
        // toward +z and swing2 moves down, those same components return to 0.
        swing.maxforce = swing2.maxforce = 4;
        swing.rigidbody.velocity = new Vector3(0, 1, -1);
        swing2.rigidbody.velocity = new Vector3(1, 1, 0);
        swing.constantForce.force = swing2.constantForce.force = new Vector3(7, 0, 7);
        Host.Frame();
        Assert.Equal(new Vector3(7, 4, 4), swing.constantForce.force);
        Assert.Equal(new Vector3(-4, 4, 7), swing2.constantForce.force);
        swing.rigidbody.velocity = new Vector3(0, 1, 1);
        swing2.rigidbody.velocity = new Vector3(1, -1, 0);
        Host.Frame();
        Assert.Equal(new Vector3(7, 0, 0), swing.constantForce.force);
        Assert.Equal(new Vector3(0, 0, 7), swing2.constantForce.force);
    }

    [Fact]
    public void ScoreCountsWholeSecondsUp()
    {
        scoring score = Make("Score", typeof(scoring)).GetComponent<scoring>();
        // After 2.2 s of frames the label reads Time : 3, drawn in black.
        Host.Run(2.2f);
        Assert.True(Host.Shows("Time : 3"));
        Assert.Equal(Color.black, score.style.normal.textColor);
    }

    [Fact]
    public void TouchTestsShowWhereTheFingerIs()
    {
        GUITest touches = Make("Test", typeof(GUITest)).GetComponent<GUITest>();
        GUITest2 tilt = Make("Tilt", typeof(GUITest2)).GetComponent<GUITest2>();
        // A touch begun at (400, 520) is printed as "400 520" on the first frame and reported as
        // touched on the next. A touch at (100, 100) leaves the state at nottouched.
        Input.acceleration = new Vector3(0.25f, 0, 0);
        Host.Touch(0, TouchPhase.Began, 400, 520);
        Host.Frame();
        Assert.True(Host.Shows("400 520"));
        Host.Frame();
        Assert.True(Host.Shows("touched"));
        Assert.Equal(0.25f, tilt.X1);
        Host.Touch(0, TouchPhase.Began, 100, 100);
        Host.Frame();
        Assert.Equal("nottouched", touches.state);
    }

    [Fact]
    public void TriggerDestroysWhateverLeavesIt()
    {
        GameObject trigger = Make("Trigger", typeof(BoxCollider), typeof(trigerring));
        GameObject leaving = Marker("rock");
        // Entering the trigger leaves the rock in place. Exiting destroys it by the next frame.
        Host.TriggerEnter(trigger, leaving);
        Host.Frame();
        Assert.False(leaving == null);
        Host.TriggerExit(trigger, leaving);
        Host.Frame();
        Assert.True(leaving == null);
    }
}
