/*
 * Checks the shop scene by reading its Text, Image and RectTransform components and the saved
 * preferences after item clicks and button presses. The scene is reached by clicking 640,490 on
 * the 1280x720 menu and waiting briefly. Each case seeds gold and owned items through the tuples
 * passed to Play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    static Play Shop(params (string, int)[] saved) => new Play(1280, 720, saved).Do("gui 640 490", "wait 0.1");

    [Fact]
    public void SelectingAnItemShowsItsDetailsSpriteAndMarker()
    {
        var play = Shop(("claymore", 2)).Do("click claymore", "wait 0.1");
        Assert.Equal("claymore", Play.Get<Text>("nome").text);
        // The amount line echoes the saved claymore count of 2.
        Assert.Equal("A mine that explodes under an alien.\nAmount: 2", Play.Get<Text>("desc").text);
        Assert.Equal("30", Play.Get<Text>("preco").text);
        Assert.Equal("60", Play.Get<Text>("upgrade").text);
        Assert.Equal("claymore", Play.Get<Image>("preview").overrideSprite.name);
        Assert.Equal(GameObject.Find("claymore").transform.position, GameObject.Find("selectItem").transform.position);
    }

    [Fact]
    public void AnOwnedWeaponShowsSoldAndHidesBuyAndPrice()
    {
        var play = Shop(("pistola", 1)).Do("click pistola", "wait 0.1");
        Assert.Equal("sold", Play.Get<Text>("have").text);
        var screen = play.Show();
        Assert.DoesNotContain("text preco", screen);
        Assert.DoesNotContain("text buytxt", screen);
        play.Do("click shotgun", "wait 0.1");
        // Choosing an item that isn't owned brings the price text back, here 200.
        Assert.Contains("text preco \"200\"", play.Show());
    }

    [Fact]
    public void BuyingSavesTheWeaponTheClaymoreAndTheGoldLeft()
    {
        // From 600 gold the three buys leave 40, so together they cost 560. The two claymore
        // presses take the count from 0 to 2.
        Shop(("gold", 600)).Do("click bazooka", "press btnBuy", "click claymore", "press btnBuy", "press btnBuy");
        Assert.Equal(1, PlayerPrefs.GetInt("bazooka"));
        Assert.Equal(2, PlayerPrefs.GetInt("claymore"));
        Assert.Equal(40, PlayerPrefs.GetInt("gold"));
        Assert.Contains("Amount: 2", Play.Get<Text>("desc").text);
    }

    [Fact]
    public void TooLittleGoldOrAnOwnedWeaponChangesNothing()
    {
        // The shotgun's price of 200 exceeds the saved 120, and espingarda is already owned, so
        // neither press spends gold.
        Shop(("gold", 120), ("espingarda", 1)).Do("click shotgun", "press btnBuy", "click espingarda", "press btnBuy");
        Assert.Equal(0, PlayerPrefs.GetInt("shotgun"));
        Assert.Equal(120, PlayerPrefs.GetInt("gold"));
        Assert.Equal("120", Play.Get<Text>("totalgold").text);
    }

    [Fact]
    public void TextSizesFollowTheWidthBand()
    {
        Shop();
        Assert.Equal(50, Play.Get<Text>("totalgold").fontSize);
        // At 640x480 the shop button sits at 320,250, and that band's layout shrinks the gold text
        // from 50 to 20.
        new Play(640, 480).Do("gui 320 250", "wait 0.1");
        Assert.Equal(20, Play.Get<Text>("totalgold").fontSize);
        Assert.Equal(22, Play.Get<Text>("menutxt").fontSize);
        Assert.Equal(50, Play.Get<RectTransform>("selectItem").sizeDelta.x);
    }

    [Fact]
    public void BothBackButtonsLoadTheMenu()
    {
        Shop().Do("press btnBack");
        Assert.Equal("menu", Engine.SceneName);
        // The second way back is a click at the point 150,100 rather than a press on btnBack.
        Shop().Do("gui 150 100");
        Assert.Equal("menu", Engine.SceneName);
    }
}
