/*
 * Drives the main menu through Play, which gives each case a fresh preferences file seeded only
 * from its tuples. It clicks a button's point and checks the drawn screen text and Engine's scene
 * name. A saved "level" changes the labels and where the first button leads.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartWithNoSaveLoadsLevel0()
    {
        var play = new Play();
        Assert.Contains("label \"start\"", play.Show());
        play.Do("gui 640 370");
        Assert.Equal("level0", Engine.SceneName);
    }

    [Fact]
    public void ContinueLoadsTheSavedLevelAndNewGameLoadsLevel0()
    {
        var play = new Play(1280, 720, ("level", 1));
        var screen = play.Show();
        Assert.Contains("label \"continue\"", screen);
        Assert.Contains("label \"new game\"", screen);
        play.Do("gui 640 370");
        Assert.Equal("level1", Engine.SceneName);
        // A fresh Play from the same save clicks the higher point at y 240, which is expected to
        // start level0 and ignore the saved level.
        new Play(1280, 720, ("level", 1)).Do("gui 640 240");
        Assert.Equal("level0", Engine.SceneName);
    }

    [Fact]
    public void ShopButtonLoadsTheShopAndCloseQuits()
    {
        new Play().Do("gui 640 490");
        Assert.Equal("shopTest", Engine.SceneName);
        var play = new Play().Do("gui 640 610");
        Assert.True(play.Session.Ended);
    }

    [Theory]
    [InlineData(1080, 720, "texture button at 400,320 270x70", 540, 370)]
    [InlineData(800, 600, "texture button at 300,260 200x60", 400, 310)]
    [InlineData(640, 480, "texture button at 270,200 100x30", 320, 210)]
    public void NarrowerBandsDrawTheirOwnLayoutAndContinueTheSavedLevel(int width, int height, string firstButton, int x, int y)
    {
        var play = new Play(width, height, ("level", 1));
        Assert.Contains(firstButton, play.Show());
        play.Do($"gui {x} {y}");
        Assert.Equal("level1", Engine.SceneName);
    }
}
