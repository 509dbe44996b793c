using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void LauncherSendsOnToTheMainMenu()
    {
        Make("Loader", typeof(loadmainmenu));
        Host.Frame();
        Assert.Equal(1, Host.LastLevel);
    }
}
