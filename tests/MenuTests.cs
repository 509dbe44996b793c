/*
 * Drives the menu scene's scripts: the launcher; MenuControl's buttons, help pages and level
 * cubes; the two level-group selectors, Animation_MenuSelect on buttons and Animation on swipes;
 * the board and camera animations; and the LevelNClicked cubes that load their levels. Menu builds
 * MenuControl on the menu camera and gives it the click clip, so the tests can count clicks per
 * tap. Tappable markers are placed at separate positions with At before they are tapped. Progress
 * passes between these scripts only through PlayerPrefs flags such as PlayAnimation, Level12,
 * Level34, CubeN and LevelN_Completed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    MenuControl menu;
    AudioClip click = new AudioClip();

    MenuControl Menu()
    {
        menu = MenuCamera(typeof(MenuControl)).GetComponent<MenuControl>();
        menu.buttons = click;
        return menu;
    }

    [Fact]
    public void LauncherSendsOnToTheMainMenu()
    {
        // The launcher loads scene index 1 within one frame.
        Make("Loader", typeof(loadmainmenu));
        Host.Frame();
        Assert.Equal(1, Host.LastLevel);
    }

    [Fact]
    public void MenuLaunchRestoresTimeAndKeepsLevelProgress()
    {
        // Start-up must bring timeScale from 0 back to 1, keep Level1_Completed and set Car3 to 1.
        // Level2_Completed is unset here, so tapping Cube3 leaves its flag at 0. The tap still
        // sets LevCom, StrikesRem 3 and lifes 0.
        Time.timeScale = 0;
        PlayerPrefs.SetInt("lifes", 2);
        PlayerPrefs.SetInt("Car3", 0);
        PlayerPrefs.SetInt("Level1_Completed", 1);
        Menu();
        GameObject cube3 = Marker("Cube3");
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("Level1_Completed"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car3"));
        TapOn(cube3);
        Assert.Equal(0, PlayerPrefs.GetInt("Cube3"));
        Assert.True(menu.LevCom);
        Assert.Equal(3, PlayerPrefs.GetInt("StrikesRem"));
        Assert.Equal(0, PlayerPrefs.GetInt("lifes"));
    }

    [Fact]
    public void TapsActOnTheNamedButton()
    {
        Menu();
        GameObject play = At(Marker("PlayButton"), -6, 3, 0), how = At(Marker("HowToPlay"), -2, 3, 0);
        GameObject credits = At(Marker("Credits"), 2, 3, 0), exit = At(Marker("Exit"), 6, 3, 0);
        GameObject cube1 = At(Marker("Cube1"), -6, 0, 0), cube3 = At(Marker("Cube3"), 0, 0, 0), cube6 = At(Marker("Cube6"), 6, 0, 0);
        // cred is the object that Credits clones. Its clone must exist right after the tap and be
        // gone after five seconds.
        menu.cred = Make("cred").transform;
        // Level2_Completed unlocks Cube3 in this test, so the Cube3 tap sets its flag.
        PlayerPrefs.SetInt("Level2_Completed", 1);
        Host.Frame();

        // HowToPlay opens help page 1 with the controls text. PlayButton then closes help, plays
        // "clicked" and sets PlayAnimation for the group selector.
        TapOn(how);
        Assert.Equal(1, menu.HowCount);
        Assert.True(Host.Shows("->Swipe Up, Down, Left, Right \n to control..! \n ->Tilt to move Left/Right"));
        TapOn(play);
        Assert.Equal(0, menu.HowCount);
        Assert.Equal("clicked", LastClip(menu));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayAnimation"));
        TapOn(cube1);
        TapOn(cube3);
        Assert.Equal(1, PlayerPrefs.GetInt("Cube1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Cube3"));
        // Cube6 opens a URL containing moregames instead of loading a level.
        TapOn(cube6);
        Assert.Contains("moregames", Host.OpenedURLs.Single());
        TapOn(credits);
        Assert.Single(Host.Objects, o => o.name == "cred(Clone)");
        Host.Run(5);
        Assert.DoesNotContain(Host.Objects, o => o.name == "cred(Clone)");
        TapOn(exit);
        Assert.True(Host.QuitRequested);
        // Seven taps give seven clicks.
        Assert.Equal(7, menu.audio.played.Count(c => c == click));
    }

    [Fact]
    public void LockedCubeWarnsUntilAnotherButton()
    {
        Menu();
        GameObject cube2 = At(Marker("Cube2"), 0, 0, 0), play = At(Marker("PlayButton"), 3, 0, 0);
        Host.Frame();
        // Level1_Completed is cleared after the start frame. Tapping the locked Cube2 then sets no
        // flag and plays no click. The warning appears on the next frame and goes once another
        // button is tapped.
        PlayerPrefs.SetInt("Level1_Completed", 0);
        TapOn(cube2);
        Assert.Equal(0, PlayerPrefs.GetInt("Cube2"));
        Assert.Empty(menu.audio.played);
        Host.Frame();
        Assert.True(Host.Shows("Complete Previous Level"));
        TapOn(play);
        Host.Frame();
        Assert.False(Host.Shows("Complete Previous Level"));
    }

    [Fact]
    public void HelpPagesStepAndClose()
    {
        Menu();
        Host.Frame();
        // On page 1, Prev closes help. Page 2 shows its own text. Next on page 2 moves to page 3,
        // and Next on page 3 closes help.
        menu.HowCount = 1;
        Host.Frame();
        Host.TapButton(menu.Prev);
        Assert.Equal(0, menu.HowCount);
        menu.HowCount = 2;
        Host.Frame();
        Assert.True(Host.Shows("->Find the way out of prison\n to home after 5 levels"));
        Host.TapButton(menu.Next);
        Assert.Equal(3, menu.HowCount);
        Assert.True(Host.Shows("->Find the way to door\n in first three levels\n"));
        Host.TapButton(menu.Next);
        Assert.Equal(0, menu.HowCount);
    }

    [Fact]
    public void NextOnAPageTakesOnlyOneStepPerTap()
    {
        Menu();
        Host.Frame();
        menu.HowCount = 1;
        Host.Frame();
        // Next on page 1 moves exactly one page, to 2, and plays a single click.
        Host.TapButton(menu.Next);
        Assert.Equal(2, menu.HowCount);
        Assert.Single(menu.audio.played);
    }

    [Fact]
    public void ButtonsStepThroughTheLevelGroups()
    {
        GameObject camera = MenuCamera(typeof(Animation_MenuSelect));
        Animation_MenuSelect select = camera.GetComponent<Animation_MenuSelect>();
        select.Lev5 = Make("Lev5", typeof(UnityEngine.Animation));
        select.Lev6 = Make("Lev6", typeof(UnityEngine.Animation));
        // With PlayAnimation set, the selector starts on group 1, plays Level12 and sets the
        // Level12 pref. Next moves to group 2 (Level34), then group 3 (Level5), which also sets
        // Lev5 and Lev6 playing.
        PlayerPrefs.SetInt("PlayAnimation", 1);
        Host.Frame();
        Assert.Equal(1, select.SwipeCount);
        Assert.Equal("Level12", LastClip(select));
        Assert.Equal(1, PlayerPrefs.GetInt("Level12"));

        Host.TapButton(select.Next);
        Host.Frame();
        Assert.Equal(2, select.SwipeCount);
        Assert.Equal("Level34", LastClip(select));
        Host.TapButton(select.Next);
        Host.Frame();
        Assert.Equal(3, select.SwipeCount);
        Assert.Equal("Level5", LastClip(select));
        Assert.True(select.Lev5.animation.isPlaying && select.Lev6.animation.isPlaying);

        // Prev to group 2 sets camera z to 308.3253, and Prev to group 1 sets the full camera
        // position. Prev to group 0 plays cameraanim.
        Host.TapButton(select.Prev);
        Host.Frame();
        Assert.Equal(2, select.SwipeCount);
        Assert.Equal(308.3253f, camera.transform.position.z);
        Host.TapButton(select.Prev);
        Host.Frame();
        Assert.Equal(1, select.SwipeCount);
        Assert.Equal(new Vector3(1016.024f, 0.7837214f, 307.999f).ToString(), camera.transform.position.ToString());
        Host.TapButton(select.Prev);
        Host.Frame();
        Assert.Equal(0, select.SwipeCount);
        Assert.Equal("cameraanim", LastClip(select));
    }

    [Fact]
    public void GroupButtonsStopAtTheEnds()
    {
        Animation_MenuSelect select = MenuCamera(typeof(Animation_MenuSelect)).GetComponent<Animation_MenuSelect>();
        Host.Frame();
        Assert.Empty(Host.Shown);
        // At group 0 no button is drawn. At group 3 only Prev is drawn, so the last group cannot
        // be passed.
        select.SwipeCount = 3;
        Host.Frame();
        Assert.Single(Host.Shown, i => i.style == select.Prev);
        Assert.DoesNotContain(Host.Shown, i => i.style == select.Next);
    }

    [Fact]
    public void SwipesStepThroughTheLevelGroups()
    {
        Make("FingerGestures", typeof(FingerGestures));
        Animation swipes = MenuCamera(typeof(Animation)).GetComponent<Animation>();
        swipes.Lev5 = Make("Lev5", typeof(UnityEngine.Animation));
        PlayerPrefs.SetInt("PlayAnimation", 1);
        Host.Frame();
        Assert.Equal(1, swipes.SwipeCount);

        // A swipe from x 900 to 300 moves on one group, and at group 2 it sets Level34. A third
        // such swipe at group 3 is ignored.
        Host.Swipe(900, 300, 300, 300);
        Assert.Equal(2, swipes.SwipeCount);
        Assert.Equal(1, PlayerPrefs.GetInt("Level34"));
        Host.Swipe(900, 300, 300, 300);
        Assert.Equal(3, swipes.SwipeCount);
        Assert.True(swipes.Lev5.animation.isPlaying);
        Host.Swipe(900, 300, 300, 300);
        Assert.Equal(3, swipes.SwipeCount);

        // Swipes from 300 to 900 go back. Leaving group 3 sets the Level5 clip's speed to -0.2,
        // and returning to 0 plays cameraanim.
        Host.Swipe(300, 300, 900, 300);
        Assert.Equal(2, swipes.SwipeCount);
        Assert.Equal(-0.2f, swipes.animation["Level5"].speed);
        Host.Swipe(300, 300, 900, 300);
        Host.Swipe(300, 300, 900, 300);
        Assert.Equal(0, swipes.SwipeCount);
        Assert.Equal("cameraanim", LastClip(swipes));
    }

    [Fact]
    public void BoardsPlayOncePerSet()
    {
        GameObject board12 = Make("Board12", typeof(UnityEngine.Animation), typeof(Level12));
        GameObject board34 = Make("Board34", typeof(UnityEngine.Animation), typeof(Level34));
        GameObject camera = Make("Camera", typeof(UnityEngine.Animation), typeof(CameraAnim));
        // With both board prefs and CanAnimate set, each board plays its clip exactly once over
        // three frames, while the camera plays Level12 on every frame. Clearing CanAnimate stops
        // the camera adding plays.
        PlayerPrefs.SetInt("Level12", 1);
        PlayerPrefs.SetInt("Level34", 1);
        PlayerPrefs.SetInt("CanAnimate", 1);
        Host.Frames(3);
        Assert.Equal(new[] { "LevelBoard" }, board12.animation.played);
        Assert.Equal(new[] { "LevelBoard34" }, board34.animation.played);
        Assert.Equal(3, camera.animation.played.Count(c => c == "Level12"));
        PlayerPrefs.SetInt("CanAnimate", 0);
        Host.Frame();
        Assert.Equal(3, camera.animation.played.Count);
    }

    [Fact]
    public void ChosenCubeFallsOnItsTriggerAndLoadsItsLevel()
    {
        GameObject cube = Make("Cube1", typeof(BoxCollider), typeof(Rigidbody), typeof(Level1Clicked));
        GameObject trigger = Marker("LevelTrg");
        // Gravity stays off until the Cube1 flag is set, and then the cube falls. Hitting LevelTrg
        // loads level1, clears Cube1 and destroys the trigger.
        cube.rigidbody.useGravity = false;
        Host.Frame();
        Assert.False(cube.rigidbody.useGravity);
        PlayerPrefs.SetInt("Cube1", 1);
        Host.Frame();
        Assert.True(cube.rigidbody.useGravity);
        Host.Collide(cube, trigger);
        Host.Frame();
        Assert.Equal("level1", Host.LastLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("Cube1"));
        Assert.True(trigger == null);
    }

    [Fact]
    public void EachCubeLoadsItsOwnLevel()
    {
        // Cubes 2 to 5 load level2 to level5. Cube 6 opens a URL containing justdragit instead.
        System.Type[] cubes = { typeof(Level2Clicked), typeof(Level3Clicked), typeof(Level4Clicked), typeof(Level5Clicked), typeof(Level6Clicked) };
        for (int n = 2; n <= 6; n++)
        {
            Host.Reset();
            GameObject cube = Make("Cube" + n, typeof(BoxCollider), typeof(Rigidbody), cubes[n - 2]);
            PlayerPrefs.SetInt("Cube" + n, 1);
            Host.Collide(cube, Marker("LevelTrg"));
            Host.Frame();
            if (n < 6) Assert.Equal("level" + n, Host.LastLevel);
            else Assert.Contains("justdragit", Host.OpenedURLs.Single());
        }
    }
}
