/*
 * Each test plays the scene as a player would. It issues host commands through Run, Menu and
 * LoseRound from SceneTest, then reads component state by object name to check one feature. Launch
 * and Menu start from empty PlayerPrefs, while Restart keeps them, so persistence is checked by
 * restarting mid-test. Waits are in seconds and are chosen to land just before or just after a
 * timed change.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test per feature, played as a player would.</summary>
public class FeatureTests : SceneTest
{
    /// <summary>
    /// The five views; the settings test expects exactly one of these cameras to be enabled after
    /// each press.
    /// </summary>
    static readonly string[] cameras = { "Main Camera", "Settings1Camera", "Settings2Camera", "Settings3Camera", "Settings4Camera" };
    /// <summary>
    /// The buttons that must ignore clicks while the logo shows and answer once it hides.
    /// </summary>
    static readonly string[] menuButtons = { "Button_left", "Button_right", "Button_menu", "Button_play" };

    [Fact]
    public void LogoHoldsTheMenuForThreeSecondsWhileAdsStart()
    {
        // Launch returns everything printed while the scene starts, so the ads start message is
        // read from that return.
        Assert.Contains("Mobile Ads started with app id YOUR_ADMOB_APP_ID", Launch());
        // At 2.9 s the logo still holds the menu, and each click reports its button as not hit.
        Run("wait 2.9");
        Assert.True(Get<Renderer>("Logo").enabled);
        foreach (string button in menuButtons) Assert.Contains(button + " is not hit", Run("click " + button));

        // A further 0.6 s brings the total to 3.5 s, past the three-second hold.
        Run("wait 0.6");
        Assert.False(Get<Renderer>("Logo").enabled);
        foreach (string button in menuButtons) Assert.DoesNotContain("not hit", Run("click " + button));
    }

    [Fact]
    public void LanguageFollowsTheCultureThenThePressedButton()
    {
        Launch("de-DE");
        Run("wait 0.1");
        Assert.Equal("Spielen", TextOf("TPlay"));
        // The outline moves onto the button of the chosen language.
        Assert.Equal(PositionOf("GER"), PositionOf("Outline"));

        Run("click FRA", "wait 0.1");
        Assert.Equal("Jouer", TextOf("TPlay"));
        Assert.Equal("Paramètres", TextOf("T (1)"));
        Assert.Equal("Années 90", TextOf("TStyle"));
        Assert.Equal(PositionOf("FRA"), PositionOf("Outline"));
        // French keeps the font named Ocr; Russian swaps the four credit texts to notOcr.
        Assert.Equal("Ocr", Get<Text>("Me (1)").font.name);

        Run("click RUS", "wait 0.1");
        Assert.All(new[] { "Congrats (1)", "Congrats (2)", "Me (1)", "Me (2)" }, name => Assert.Equal("notOcr", Get<Text>(name).font.name));

        // Restart keeps PlayerPrefs, so Russian, the last one pressed, wins over the German
        // culture.
        Restart("de-DE");
        Run("wait 0.1");
        Assert.Equal("Играть", TextOf("TPlay"));
    }

    [Fact]
    public void ArrowsMoveTheCarouselWithinItsEnds()
    {
        Menu();
        // A fresh menu is centred on the 90s style, gr3.
        Assert.Equal("90s", TextOf("TStyle"));

        // Waiting 1.1 s lets the carousel finish its move; the centred item sits at x 0 and its
        // right neighbour at x 6.
        Run("click Button_left", "wait 1.1");
        Assert.Equal("Rock", TextOf("TStyle"));
        AssertAt(0, -3, -2, "gr2");
        AssertAt(6, -3, -2, "gr3");

        // Two more presses reach 8-bit, the first end, where the left arrow is hidden and muted.
        Run("click Button_left", "click Button_left", "wait 1.1");
        Assert.Equal("8-bit", TextOf("TStyle"));
        AssertAt(0, -3, -2, "gr1");
        Assert.False(Get<Renderer>("Button_left").enabled);
        Assert.True(Get<AudioSource>("Button_left").mute);

        // From gr1, four presses reach gr5; the fifth lands on the end and moves nothing. The
        // longer wait covers the chained moves.
        Run("click Button_right", "click Button_right", "click Button_right", "click Button_right", "click Button_right", "wait 2.5");
        Assert.Equal("East", TextOf("TStyle"));
        AssertAt(0, -3, -2, "gr5");
        Assert.True(Get<Renderer>("Button_left").enabled);
        Assert.False(Get<Renderer>("Button_right").enabled);
    }

    [Fact]
    public void CoinsBuyAStyleOnceAndTooFewTurnRed()
    {
        Menu();
        // The needle of style 3 stays grey while that style is locked.
        Assert.Equal("textureGrey", Get<Renderer>("Игла (3)").material.name);
        // Buying style 3 takes the balance to 0, hides its lock and grey pieces, and gives the
        // needle texture3.
        Run("click LockedStyle3");
        Assert.Equal("0", TextOf("TMoney"));
        Assert.All(new[] { "LockedStyle3", "90-е_чб", "Пл_90-е_чб", "Alarm (1)", "Alarm (2)" }, name => Assert.False(Get<Renderer>(name).enabled));
        Assert.Equal("texture3", Get<Renderer>("Игла (3)").material.name);

        // With 0 coins, style 2 stays locked and the money text flashes red, returning to its
        // usual colour within 0.8 s.
        Run("click LockedStyle2");
        Assert.True(Get<Renderer>("LockedStyle2").enabled);
        Assert.Equal("#EF5050FF", Get<Text>("TMoney").color.ToString());
        Run("wait 0.8");
        Assert.Equal("#3D5557FF", Get<Text>("TMoney").color.ToString());

        // The purchase and the spent balance both survive a restart.
        Restart();
        Run("wait 0.1");
        Assert.False(Get<Renderer>("LockedStyle3").enabled);
        Assert.Equal("0", TextOf("TMoney"));
    }

    [Fact]
    public void PlayStartsARoundOnlyOnAnUnlockedStyle()
    {
        Menu();
        // Play on a locked style neither zooms the camera to 4 nor starts the sound.
        Run("click Button_play", "wait 1");
        Assert.Equal(6f, Get<Camera>("Main Camera").orthographicSize);
        Assert.False(Get<AudioSource>("Start").isPlaying);

        Run("click LockedStyle3", "click Button_play", "wait 2");
        Assert.Equal(4f, Get<Camera>("Main Camera").orthographicSize);
        // During a round the arrows and the Play button move out of the menu's places.
        AssertAt(-4, -2.5f, 0, "Button_left");
        AssertAt(0, -9, 0, "Button_play");
        Assert.Equal("start3", Get<AudioSource>("Start").clip.name);
        Assert.True(Get<AudioSource>("Start").isPlaying);
        // After 2 s the start clip gives way to loop3.
        Run("wait 2");
        Assert.False(Get<AudioSource>("Start").isPlaying);
        Assert.Equal("loop3", Get<AudioSource>("Loop").clip.name);
        Assert.True(Get<AudioSource>("Loop").isPlaying);
        // The plate turns with the axis at minus a third of its angle, within 0.1 degrees.
        Assert.Equal(-0.33f * Scene.Objects["Axis"].transform.eulerAngles.y, Scene.Objects["Пл_90-е"].transform.eulerAngles.z, 0.1f);

        // Clicking the field puts the ball at its launch point.
        Run("click GameField", "wait 0.2");
        AssertAt(-1.4f, 0.25f, 0, "Ball");
        Run("touch Ball Counter", "wait 0.1");
        Assert.Equal("1", TextOf("ActualScore"));
        // After a point, the needle of style 3 stands at one of two angles.
        Assert.Contains(Scene.Objects["Игла (3)"].transform.eulerAngles.y, new[] { -146f, -175f });
    }

    [Fact]
    public void LosingPaysCoinsKeepsTheRecordAndCountsRounds()
    {
        Menu();
        Run("click LockedStyle3");
        LoseRound(5);
        // Losing turns the background red and picks a first-band message for 5 points; 5 points
        // pay one coin.
        Assert.Equal("#EF5050FF", Get<Camera>("Main Camera").backgroundColor.ToString());
        Assert.Contains(TextOf("Congrats (1)"), LangSystem.lng.lvl1_part1);
        Assert.Equal("1", TextOf("TMoney"));
        // Play stays unclickable for 2.25 s after a loss, while the red fades back.
        Assert.False(Get<BoxCollider2D>("Button_play").enabled);

        Run("wait 2.25");
        Assert.True(Get<BoxCollider2D>("Button_play").enabled);
        Assert.Equal("#99DEF3FF", Get<Camera>("Main Camera").backgroundColor.ToString());
        Assert.Equal("5", TextOf("TScore"));
        // Beating the empty record shows NewRecord; equalling it in the next round does not.
        Assert.True(Get<Text>("NewRecord").enabled);

        Run("wait 2");
        LoseRound(5);
        Run("wait 2.25");
        Assert.False(Get<Text>("NewRecord").enabled);
        // Two rounds leave the counter at 2, and after a third it reads 0.
        Assert.Equal(2, Game.adNomber);

        LoseRound(0);
        Assert.Equal(0, Game.adNomber);
        Restart();
        // The record of 5 survives a restart.
        Assert.Equal("5", TextOf("TScore"));
    }

    [Fact]
    public void PauseFreezesTheRoundAndExitPays()
    {
        Menu();
        Run("click LockedStyle3", "click Button_play", "wait 0.5", "click Button_pause");
        // While paused, the axis angle stays fixed over 4 s and the start sound is paused.
        float angle = Scene.Objects["Axis"].transform.eulerAngles.y;
        Run("wait 4");
        Assert.Equal(angle, Scene.Objects["Axis"].transform.eulerAngles.y);
        Assert.True(Scene.Objects["PauseField"].activeSelf);
        Assert.True(Get<AudioSource>("Start").isPaused);

        Run("click Button_continue", "wait 0.5");
        Assert.NotEqual(angle, Scene.Objects["Axis"].transform.eulerAngles.y);
        Assert.True(Get<AudioSource>("Start").isPlaying);

        // Three points and then exit from pause pay one coin, hide the ball and stop the sound.
        Run("touch Ball Counter", "touch Ball Counter", "touch Ball Counter", "click Button_pause", "click Button_Gexit", "wait 0.1");
        Assert.Equal("1", TextOf("TMoney"));
        Assert.False(Get<Renderer>("Ball").enabled);
        Assert.False(Get<AudioSource>("Start").isPlaying);

        // Losing focus mid-round opens the pause by itself.
        Run("click Button_play", "wait 0.5", "focus off");
        Assert.True(Scene.Objects["PauseField"].activeSelf);
        Assert.True(Get<AudioSource>("Start").isPaused);

        Run("click Button_Gexit", "focus on");
        LoseRound(3);
        // The balance ends at 2, so the third round pays once, even with focus lost and exit
        // pressed during its end.
        Run("focus off", "click Button_Gexit", "focus on", "wait 2.1");
        Assert.Equal("2", TextOf("TMoney"));
    }

    [Fact]
    public void EachSettingsButtonShowsItsOwnView()
    {
        Menu();
        (string button, string camera)[] presses =
        {
            ("Button_menu", "Settings1Camera"), ("Button_about", "Settings2Camera"), ("Button_license", "Settings4Camera"),
            ("Button_exit3", "Settings2Camera"), ("Button_exit2", "Settings1Camera"), ("Button_garbage", "Settings3Camera"),
            ("Button_no", "Settings1Camera"), ("Button_exit1", "Main Camera"), ("Button_menu", "Settings1Camera"),
            ("Button_garbage", "Settings3Camera"), ("Button_yes", "Main Camera"),
        };
        foreach ((string button, string camera) in presses)
        {
            Run("click " + button);
            // Exactly one camera is on after each press, and it matches the expected view.
            Assert.Equal(new[] { camera }, cameras.Where(name => Get<Camera>(name).enabled));
            // The slider takes input only on the first settings view; elsewhere the host reports
            // no input.
            Assert.Equal(camera == "Settings1Camera", !Run("slide AudioSlider 0.5").Contains("no input"));
        }
    }

    [Fact]
    public void ClearingDataStartsOverAndNoKeepsIt()
    {
        Menu();
        Run("click LockedStyle3");
        LoseRound(4);
        // Answering No keeps the coin earned in the round.
        Run("wait 2.1", "click Button_menu", "click Button_garbage", "click Button_no");
        Assert.Equal("1", TextOf("TMoney"));

        Run("click Button_garbage", "click Button_yes");
        // Answering Yes resets the balance to 120 and the record to 0, returns to the main view
        // and relocks the styles, and this lasts through a restart.
        Assert.Equal("120", TextOf("TMoney"));
        Assert.Equal("0", TextOf("TScore"));
        Assert.True(Get<Camera>("Main Camera").enabled);
        Assert.All(new[] { "LockedStyle1", "LockedStyle3", "Alarm (1)" }, name => Assert.True(Get<Renderer>(name).enabled));
        Restart();
        Run("wait 0.1");
        Assert.Equal("120", TextOf("TMoney"));
        Assert.Equal("textureGrey", Get<Renderer>("Игла (3)").material.name);
    }

    [Fact]
    public void SoundFollowsTheSliderAndTheMuteSurvivesARestart()
    {
        Menu();
        // The Play button sounds alarm while the centred style is locked and ordinary once it is
        // bought.
        Assert.Equal("alarm", Get<AudioSource>("Button_play").clip.name);
        Run("click LockedStyle3");
        Assert.Equal("ordinary", Get<AudioSource>("Button_play").clip.name);

        Run("click Button_menu", "slide AudioSlider 0.4");
        // Moving the slider sets the volume of each listed source to its value.
        Assert.All(new[] { "Button_play", "Start", "Audio" }, name => Assert.Equal(0.4f, Get<AudioSource>(name).volume));
        Run("click Audio");
        // The Audio button mutes every listed source and shows the Off mark.
        Assert.All(new[] { "Audio", "Start", "Loop", "Button_menu" }, name => Assert.True(Get<AudioSource>(name).mute));
        Assert.True(Scene.Objects["Off"].activeSelf);

        Restart();
        Run("wait 0.1");
        // Both the slider value and the mute are restored after a restart; a second click unmutes,
        // and that is kept too.
        Assert.Equal(0.4f, Get<Slider>("AudioSlider").value);
        Assert.True(Get<AudioSource>("Loop").mute);
        Assert.False(Scene.Objects["On"].activeSelf);

        Run("click Audio");
        Restart();
        Run("wait 0.1");
        Assert.False(Get<AudioSource>("Loop").mute);
        Assert.True(Scene.Objects["On"].activeSelf);
    }

    [Fact]
    public void HeldPressDarkensTheButton()
    {
        Menu();
        Run("down Button_menu");
        // A held press turns the button black, and releasing it turns it white again.
        Assert.Equal(Color.black, Get<Renderer>("Button_menu").material.color);
        Run("up Button_menu");
        Assert.Equal(Color.white, Get<Renderer>("Button_menu").material.color);
    }

    [Fact]
    public void EightTapsOnTheCreditsThenMeThreeAddCoins()
    {
        Menu();
        for (int i = 0; i < 8; i++) Run("click \"Me (1)\"");
        Run("click \"Me (3)\"");
        // Eight taps on Me (1) followed by Me (3) set the balance to 600; a ninth tap before Me
        // (3) adds nothing.
        Assert.Equal("600", TextOf("TMoney"));

        for (int i = 0; i < 9; i++) Run("click \"Me (1)\"");
        Run("click \"Me (3)\"");
        Assert.Equal("600", TextOf("TMoney"));
    }
}
