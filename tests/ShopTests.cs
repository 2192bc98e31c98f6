/*
 * Tests the location screen: buying levels with coins, the video offer that appears when coins are
 * short, level selection and navigation. Each fact loads Location, sets Controller's coin and
 * unlock fields, taps named buttons, and checks the coins, the unlock flags, the sounds and the
 * objects that appear or go.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
    [Fact]
    public void BuyPaysUnlocksAndGoesOrAsksWhenShort()
    {
        Load("Location");
        Controller.totalAmount = 1500;
        var buy = Get<Location_Button_Buy>("Buy_2");
        Scenes.TapOn("Buy_2");
        // 1500 minus 1000 leaves 500, so Buy_2 is expected to cost 1000 and to unlock level02.
        Assert.Equal(500, Controller.totalAmount);
        Assert.Equal(1, Controller.level02);
        Assert.Same(buy.buy, buy.audio.oneShot);
        Assert.NotNull(Find("Buy_2"));
        Engine.Run(0.7f);
        // The bought button is expected to stay briefly and to be gone within 0.7 seconds.
        Assert.Null(Find("Buy_2"));

        Scenes.TapOn("Buy_3");
        // With only 500 left, Buy_3 is expected to ask with the question dialog instead of buying,
        // and the screen shows 2000.
        Assert.NotNull(Find("Question(Clone)"));
        Assert.Equal(0, Controller.level03);
        Assert.Contains("2000", GUI.texts);
    }

    [Fact]
    public void APurchaseAtExactlyThePriceIsRefusedAndOneAboveIsPaid()
    {
        Load("Location");
        Engine.Frame();
        var buyNow = Get<Location_Button_BuyNow1>("BuyNow1_5");
        Assert.False(buyNow.buttonActive);
        // Holding exactly the price is refused by both BuyNow1_5 and Buy_6, so neither level
        // unlocks and the cant sound plays.
        Controller.totalAmount = Controller.level05Price;
        Scenes.TapOn("BuyNow1_5");
        Controller.totalAmount = Controller.level06Price;
        Scenes.TapOn("Buy_6");
        Assert.Equal(0, Controller.level05);
        Assert.Equal(0, Controller.level06);
        Assert.Same(buyNow.cant, buyNow.audio.oneShot);

        // One coin over the price is paid, leaving exactly 1.
        Controller.totalAmount = Controller.level05Price + 1;
        Scenes.TapOn("BuyNow1_5");
        Assert.Equal(1, Controller.level05);
        Assert.Equal(1, Controller.totalAmount);
        Assert.Same(buyNow.buy, buyNow.audio.oneShot);
        Engine.Frame();
        Assert.True(buyNow.buttonActive);
    }

    [Fact]
    public void ABoughtLevelsBuyButtonGoesOnStart()
    {
        Controller.level04 = 1;
        Load("Location");
        Engine.Frame();
        Assert.Null(Find("Buy_4"));
        Assert.NotNull(Find("Buy_5"));
    }

    [Fact]
    public void BuyNowPaysOnATouchOverItOrOffersTheVideo()
    {
        Load("Location");
        Controller.level = 3;
        Engine.Frame();
        Assert.True(Get<Location_BuyNow>("BuyNow").button);
        Controller.totalAmount = 2500;
        Scenes.TapOn("BuyNow");
        Assert.Equal(1, Controller.level03);
        Assert.Equal(500, Controller.totalAmount);
        Engine.Frame();
        // Once level 3 is bought, the BuyNow button is expected to turn off on the next frame.
        Assert.False(Get<Location_BuyNow>("BuyNow").button);

        // A mouse click alone is no touch and does nothing.
        Controller.level = 4;
        Find("BuyNow").SendMessage("Button");
        Assert.Null(Find("Question(Clone)"));
        Scenes.TapOn("BuyNow");
        Assert.NotNull(Find("Question(Clone)"));
        // With level 4 and 500 coins, a real tap asks the question and does not unlock level04.
        Assert.Equal(0, Controller.level04);
    }

    [Fact]
    public void YesShowsTheAdAndTheRewardComesTwoSecondsLater()
    {
        Load("Location");
        Scenes.TapOn("Buy_2");
        Engine.Frame();
        Assert.True(Controller.showingQuestion);
        Scenes.TapOn("Question_Yes");
        Assert.NotNull(Find("UnityAds(Clone)"));
        Assert.False(Controller.showingQuestion);
        Engine.Frame();
        Assert.Null(Find("Question(Clone)"));
        // The reward is expected at 2.0 seconds: no coins at 1.8 seconds, and 4000 after 0.2 more.
        Engine.Run(1.8f);
        Assert.Equal(0, Controller.totalAmount);
        Engine.Run(0.2f);
        Assert.Equal(4000, Controller.totalAmount);
        Assert.True(Get<AudioSource>("Reward(Clone)").isPlaying);
    }

    [Fact]
    public void SelectSetsTheLevelAndShowsTheLoadingScreen()
    {
        Load("Location");
        Scenes.TapOn("Select_3");
        Assert.Equal(3, Controller.level);
        Assert.True(Get<AudioSource>("Select_3").isPlaying);
        Engine.Frame();
        Assert.NotNull(Find("Loading(Clone)"));
        // The loading screen for level 3 is expected to show 60s and 10.
        Assert.Contains("60s", GUI.texts);
        Assert.Contains("10", GUI.texts);
    }

    [Fact]
    public void ALockedLevelFromFiveOnIsNotSelectedWhileOneToFourAlwaysAre()
    {
        Load("Location");
        Scenes.TapOn("Select_4");
        Assert.Equal(4, Controller.level);
        Object.Destroy(Find("Loading(Clone)"));
        // Level 5 is locked, so the level stays at 4 and no loading screen is expected.
        Scenes.TapOn("Select_5");
        Assert.Equal(4, Controller.level);
        Engine.Frame();
        Assert.Null(Find("Loading(Clone)"));
        Controller.level05 = 1;
        Scenes.TapOn("Select_5");
        Assert.Equal(5, Controller.level);
    }

    [Fact]
    public void LocationButtonsPlayBackHomeAndSounds()
    {
        Load("Location");
        Scenes.TapOn("Play");
        Assert.NotNull(Find("Loading(Clone)"));
        Scenes.TapOn("CrossPromotion");
        Scenes.TapOn("WatchAMovie");
        Assert.True(Get<AudioSource>("CrossPromotion").isPlaying);
        Assert.True(Get<AudioSource>("WatchAMovie").isPlaying);

        // One object keeps the name "level".
        GameObject level = Find("level");
        Object.Instantiate(level);
        // After a copy is made, the original object is expected to be destroyed while an object
        // named "level" remains.
        Engine.Run(0.1f);
        Assert.False(level);
        Assert.NotNull(Find("level"));

        Scenes.TapOn("Back");
        Assert.Equal("Selection", Application.loadedLevelName);
        // Escape with the dialog open closes it too, so Selection answers after.
        Load("Location");
        Object.Instantiate(Scenes.Question());
        // The Escape press is expected both to leave for Selection and to clear showingQuestion.
        Engine.Press(KeyCode.Escape);
        Assert.Equal("Selection", Application.loadedLevelName);
        Assert.False(Controller.showingQuestion);
        Engine.Frame();
        Scenes.TapOn("Right");
        // In Selection, Right is expected to move the player choice to 2.
        Assert.Equal(2, Controller.Player);
        Load("Location");
        Scenes.TapOn("Home");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
