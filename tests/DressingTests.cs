/*
 * Plays the dressing scene through the host and checks what the player would see and hear: music
 * and clicks, the first-game tutorial, category bars, picking, tinting and removing items,
 * presets, the finish sequence and the offline check. Each test starts on a fresh data folder from
 * GameTest and opens scene 1 in its constructor. Actions go through the game's public methods,
 * Host.Run for taps and drags, and Host.Wait for elapsed time. Results are read back through
 * Shows, Worn and Tint.
 */
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DressingTests : GameTest
{
    public DressingTests()
    {
        // The base constructor has already started the host on an empty data folder, so every test
        // here begins in scene 1 with no stored prefs.
        OpenGame();
    }

    [Fact]
    public void MusicFollowsTheGameAndButtonsClick()
    {
        Assert.Equal(Sound.menuMusic, Sound.audioLoop.clip);
        // The console is captured during the start so that the click sound's "plays once" line can
        // be checked; the music clip switches from the menu clip to the in-game clip.
        string printed = Printed(() => Gm.StartNewGame(1));
        Assert.Equal(Sound.inGame, Sound.audioLoop.clip);
        Assert.Contains("plays once btnClickSound", printed);
        // After going home and running one frame, exactly one object may carry a SoundController,
        // so returning to the menu must not leave a second one behind.
        Gm.Home();
        Engine.Frame();
        Assert.Single(Engine.Objects, o => o.GetComponent<SoundController>() != null);
    }

    [Fact]
    public void StoredSwitchesKeepMusicAndClicksSilent()
    {
        // With both switches stored as 1, the run below expects no loop clip and no printed sound,
        // so 1 silences these keys; the host is restarted on the same folder so the values are
        // read at start-up.
        PlayerPrefs.SetInt("IsMusicOn", 1);
        PlayerPrefs.SetInt("IsSoundOn", 1);
        Host.Start(data);
        OpenGame();
        string printed = Printed(() => Gm.StartNewGame(1));
        Assert.Null(Sound.audioLoop.clip);
        Assert.DoesNotContain("[sound]", printed);
    }

    [Theory]
    [InlineData(1, "Girl")]
    [InlineData(2, "Boy")]
    public void ChoosingACharacterShowsItAndTheTutorialOnlyOnTheFirstGame(int chr, string name)
    {
        // Character 1 is the girl and 2 the boy, as the inline data pairs them.
        Gm.StartNewGame(chr);
        Assert.True(Host.Get<Animator>("MainPanel/" + name + "Button").enabled);
        Assert.Equal(chr, Cc.character);
        Assert.True(Shows(name));
        Assert.True(Shows(name + "Items/Bar0"));
        // Between 0.5 and 1.1 seconds after the start the main panel gives way to the tutorial;
        // the two waits pin that switch inside this window.
        Host.Wait(0.5f);
        Assert.True(Shows("Canvas/MainPanel"));
        Host.Wait(0.6f);
        Assert.False(Shows("Canvas/MainPanel"));
        Assert.True(Shows("Canvas/Tutorial"));
        Assert.True(Shows("Canvas/Palette1"));
        // The key is spelt as the game spells it; once it is 1, the second run below on the same
        // folder must skip the tutorial.
        Assert.Equal(1, PlayerPrefs.GetInt("tatorial"));
        Cc.Distor();
        Assert.False(Shows("Canvas/Tutorial"));
        Assert.False(Shows("Canvas/Palette2"));

        // Restarting on the same data folder keeps the prefs file, and with it the tutorial flag.
        Host.Start(data);
        OpenGame();
        Gm.StartNewGame(chr);
        Host.Wait(1.1f);
        Assert.False(Shows("Canvas/Tutorial"));
    }

    [Fact]
    public void ACategoryIsHighlightedAndShowsItsBarAlone()
    {
        Gm.StartNewGame(2);
        Cc.SelectedButton(2);
        // The chosen category turns opaque yellow while the others become white at alpha 100.
        Assert.Equal(new Color32(241, 255, 0, 255), Host.Get<Image>("Category2").color);
        Assert.Equal(new Color32(255, 255, 255, 100), Host.Get<Image>("Category0").color);
        // The Swap button shows for category 2 but not for 5, and category 14 stays hidden for the
        // boy.
        Assert.True(Shows("Canvas/Menu/Swap"));
        Assert.True(Shows("BoyItems/Bar2"));
        Assert.False(Shows("BoyItems/Bar0"));
        Assert.False(Shows("Category14"));
        Cc.SelectedButton(5);
        Assert.False(Shows("Canvas/Menu/Swap"));
        Assert.False(Shows("BoyItems/Bar2"));
        Assert.True(Shows("BoyItems/Bar5"));
    }

    [Fact]
    public void EverySixthCategoryTapShowsAnAd()
    {
        // The ad counter lives on a static instance shared by all tests, so the count is taken
        // relative to its value here.
        int before = adManager.Instance.adsShown;
        // Five taps show no ad and the sixth shows one: one ad for every sixth category tap.
        for (int i = 0; i < 5; i++) Cc.SelectedButton(0);
        Assert.Equal(before, adManager.Instance.adsShown);
        Cc.SelectedButton(0);
        Assert.Equal(before + 1, adManager.Instance.adsShown);
    }

    [Fact]
    public void CharacterButtonsSwapTwoAndThreeAndSetTheirMusic()
    {
        // Button 2 selects character 3 and button 3 selects character 2, each with its own
        // categories and music.
        Cc.CharacterButtonActive(2);
        Assert.Equal(3, Cc.character);
        Assert.True(Shows("Chr3"));
        Assert.True(Shows("Items3"));
        Assert.True(Shows("Category11"));
        Assert.False(Shows("Category1"));
        Cc.playGame();
        Assert.Equal(Sound.backGround, Sound.audioLoop.clip);
        Cc.CharacterButtonActive(3);
        Assert.Equal(2, Cc.character);
        Assert.True(Shows("Boy"));
        Assert.False(Shows("Chr3"));
        Assert.True(Shows("Category1"));
        Cc.playGame1();
        Assert.Equal(Sound.inGame, Sound.audioLoop.clip);
    }

    [Fact]
    public void PickingAnItemShowsItAloneAndMarksTheLookEdited()
    {
        Gm.StartNewGame(2);
        // Picking 5 and then 7 from part 2 leaves Shirt7 alone on the boy.
        Pick(2, 5);
        Pick(2, 7);
        Assert.Equal("Shirt7", Worn("Boy"));
        Assert.Equal(7, Gm.OptionNumShirt);
        Assert.True(Shows("Canvas/Palette1"));
        // Picking an item marks the look as edited, which decides whether saving is offered.
        Assert.True(Shot.checker);
        // Picking from part 9 hides the first palette and leaves the shirt worn beside the new
        // item.
        Pick(9, 1);
        Assert.False(Shows("Canvas/Palette1"));
        Assert.Equal("Nose1 Shirt7", Worn("Boy"));
    }

    [Fact]
    public void OnlyADragOfMoreThan125PixelsToTheRightPicks()
    {
        Gm.StartNewGame(1);
        Cc.SelectedButton(4);
        // A drag of exactly 125 pixels picks nothing, 126 picks, and in both cases the option
        // snaps back to x = 180.
        Host.Run("drag Option2 125");
        Assert.Equal("", Worn("Girl"));
        Assert.Equal(180f, Host.Find("Option2").transform.position.x);
        Host.Run("drag Option2 126");
        Assert.Equal("Hair2", Worn("Girl"));
        Assert.Equal(180f, Host.Find("Option2").transform.position.x);
    }

    [Fact]
    public void HairAndTheThirdScarfExcludeEachOtherForTheGirl()
    {
        Gm.StartNewGame(1);
        // For the girl, Scarf3 takes off the hair (hair index -1) and hair takes off the scarf,
        // while Scarf2 can be worn with hair.
        Pick(4, 2);
        Pick(11, 3);
        Assert.Equal("Scarf3", Worn("Girl"));
        Assert.Equal(-1, Gm.OptionNumHairs);
        Pick(4, 1);
        Assert.Equal("Hair1", Worn("Girl"));
        Assert.Equal(-1, Gm.OptionNumScarf);
        Pick(11, 2);
        Assert.Equal("Hair1 Scarf2", Worn("Girl"));
    }

    [Fact]
    public void TintingColoursTheSelectedItemTheBackgroundAndTheBase()
    {
        Gm.StartNewGame(1);
        Pick(3, 5);
        // ColorChangeHairs tints whichever part was picked last (shoes, eyes, background), not
        // only hair, and stores the string in that part's colour field.
        Gm.ColorChangeHairs("100150200");
        Assert.Equal("100150200", Tint("Girl/Shoes5"));
        Assert.Equal("100150200", Host.Colour(Host.Get<Image>("Girl/Shoes5").color));
        Assert.Equal("100150200", Gm.OptionNumShoesC);
        Pick(5, 1);
        Gm.ColorChangeHairs("001002003");
        Assert.Equal("001002003", Tint("Girl/Eyes1/Iris"));
        Pick(6, 4);
        Gm.ColorChangeHairs("009009009");
        Assert.Equal("009009009", Tint("BackColor"));
        Assert.Equal("009009009", Gm.BackGroundColor);
        Gm.BAseColorChange("200150100");
        Assert.Equal("200150100", Tint("Girl/Base"));
        // The character is set directly, so the base tint must follow Cc.character and not the
        // last StartNewGame.
        Cc.character = 2;
        Gm.BAseColorChange("050050050");
        Assert.Equal("050050050", Tint("Boy/Base"));
        Assert.Equal("050050050", Gm.BaseColor);
    }

    [Fact]
    public void RemovingAPartClearsItOnBothCharacters()
    {
        // Both presets are applied first so that every part is worn on both characters before
        // anything is removed.
        Host.Get<ClickDefault>("Presets").defaltPic(2);
        Host.Get<ClickDefault>("Presets").defaltPic(1);
        // Parts 11 to 14 are picked and tinted so that their colour fields differ from the default
        // before removal.
        for (int part = 11; part <= 14; part++)
        {
            Pick(part, 1);
            Gm.ColorChangeHairs("001001001");
        }
        Pick(6, 1);
        string[] removes = { "RemovePent", "RemoveShirt", "RemoveHair", "RemoveShoes", "RemoveMouth", "RemoveEye", "RemoveEyeBrows",
            "RemoveNose", "Removeglass", "RemoveScarf", "RemoveWings", "RemoveAccess", "RemoveGloves", "Removepatern" };
        // Each Remove method is called by reflection with argument 0; afterwards nothing may show
        // on either character and the background BG1 must be hidden.
        foreach (string remove in removes) typeof(GameManager).GetMethod(remove).Invoke(Gm, new object[] { 0 });
        Assert.Equal("", Worn("Girl"));
        Assert.Equal("", Worn("Boy"));
        Assert.False(Shows("BG1"));
        // Every int field named OptionNum... other than OptionNum itself must be back to -1, and
        // every string one back to "255255255".
        foreach (System.Reflection.FieldInfo field in typeof(GameManager).GetFields())
        {
            if (field.Name.StartsWith("OptionNum") && field.FieldType == typeof(int) && field.Name != "OptionNum")
                Assert.Equal(-1, field.GetValue(Gm));
            if (field.Name.StartsWith("OptionNum") && field.FieldType == typeof(string))
                Assert.Equal("255255255", field.GetValue(Gm));
        }
    }

    [Theory]
    [InlineData(1, "Girl")]
    [InlineData(2, "Boy")]
    public void SwappingLayersTradesPantsAndShirtsAndBack(int chr, string name)
    {
        Gm.StartNewGame(chr);
        Pick(1, 3);
        // One swap trades the pants' and shirt's sorting layers, and a second swap restores them,
        // for either character.
        Gm.SwipLayer();
        Assert.Equal("shirt", Host.Get<SpriteRenderer>(name + "/Pants3").sortingLayerName);
        Assert.Equal("pent", Host.Get<SpriteRenderer>(name + "/Shirt0").sortingLayerName);
        Gm.SwipLayer();
        Assert.Equal("pent", Host.Get<SpriteRenderer>(name + "/Pants3").sortingLayerName);
        Assert.Equal("shirt", Host.Get<SpriteRenderer>(name + "/Shirt0").sortingLayerName);
    }

    [Theory]
    [InlineData(1, "Girl")]
    [InlineData(2, "Boy")]
    public void APresetDressesTheCharacterAndOpensTheGame(int num, string name)
    {
        Host.Get<ClickDefault>("Presets").defaltPic(num);
        // Both presets dress the same items with the same hair and shoe tints; only the pants tint
        // differs, white for the boy.
        Assert.Equal("Eyes0 Brows7 Mouth1 Nose1 Pants3 Shirt8 Shoes6 Hair0 Glasses9", Worn(name));
        Assert.Equal("225085025", Tint(name + "/Hair0"));
        Assert.Equal("133164253", Tint(name + "/Shoes6"));
        Assert.Equal(num == 1 ? "110043002" : "255255255", Tint(name + "/Pants3"));
        Assert.False(Shows("Canvas/MainPanel"));
        Assert.Equal(0, Cc.SelectButon);
        Assert.True(Shows("Canvas/Tutorial"));
        Assert.Equal(Sound.inGame, Sound.audioLoop.clip);
    }

    [Fact]
    public void FinishingShowsTheResultThenTheNextButton()
    {
        Gm.StartNewGame(1);
        // With locks at 3 the first finish raises it to 4, and the second finish below leaves it
        // at 4.
        PlayerPrefs.SetInt("locks", 3);
        Gm.NextChar();
        Assert.True(Shows("Canvas/HUD/Share"));
        Assert.True(Shows("Canvas/HUD/Edit"));
        Assert.False(Shows("Canvas/MenuFrame"));
        Assert.Equal(4, PlayerPrefs.GetInt("locks"));
        // The canvas renders through the camera for the five-second result view, then returns to
        // overlay and shows Next.
        Assert.Equal(RenderMode.ScreenSpaceCamera, Cc.can.renderMode);
        Host.Wait(5.1f);
        Assert.Equal(RenderMode.ScreenSpaceOverlay, Cc.can.renderMode);
        Assert.True(Shows("Canvas/HUD/Next"));
        Gm.startNextStage();
        Assert.False(Shows("Canvas/HUD/Share"));
        Assert.False(Shows("Canvas/HUD/Next"));
        Assert.True(Shows("Canvas/HUD/Next1"));

        Gm.NextChar();
        Assert.Equal(4, PlayerPrefs.GetInt("locks"));
        // Editing returns the canvas to overlay at once, and the Next and Edit buttons stay hidden
        // after the wait.
        Gm.edit();
        Assert.Equal(RenderMode.ScreenSpaceOverlay, Cc.can.renderMode);
        Host.Wait(5.1f);
        Assert.False(Shows("Canvas/HUD/Next"));
        Assert.False(Shows("Canvas/HUD/Edit"));
    }

    [Fact]
    public void SharingWritesTheFinishedLook()
    {
        Gm.StartNewGame(1);
        Gm.NextChar();
        Host.Run("tap GameManager Share");
        // Tapping Share writes the capture to the test's data folder.
        Assert.True(System.IO.File.Exists(data + "/shareImage"));
    }

    [Fact]
    public void TheConnectionCheckReadsOffline()
    {
        // GameTest points HTTPS_PROXY at a closed local port, so the check must fail; the loop
        // polls frames 50 ms apart for up to 200 rounds, about ten seconds.
        Cc.IsNet = true;
        for (int i = 0; i < 200 && Cc.IsNet; i++)
        {
            Thread.Sleep(50);
            Engine.Frame();
        }
        Assert.False(Cc.IsNet);
    }

    [Fact]
    public void TheFlareTurnsAtTheSameRateWhateverTheFrameRate()
    {
        // At the default 1/30 s per frame, one second turns the flare by -60 degrees.
        Transform flare = Host.Find("Flare").transform;
        float start = flare.eulerAngles.y;
        Host.Wait(1f);
        float atThirty = flare.eulerAngles.y - start;
        // At 1/60 s per frame another second must add the same -60, giving -120 in all, so the
        // turn scales by deltaTime; finally restores 1/30 for later tests.
        Time.deltaTime = 1f / 60f;
        try
        {
            Host.Wait(1f);
        }
        finally
        {
            Time.deltaTime = 1f / 30f;
        }
        Assert.Equal(-60f, atThirty, 2);
        Assert.Equal(-120f, flare.eulerAngles.y - start, 2);
    }
}
