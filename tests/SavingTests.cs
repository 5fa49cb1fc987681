/*
 * Checks saving a look as a picture with its outfit in prefs, reloading it from the gallery,
 * deleting pictures, the rating prompt and the home prompt. Each test opens scene 1 on a fresh
 * data folder. Save and ReloadGame chain the steps that a player takes: name a capture and wait
 * for it to end, then go home and press Play so the gallery is read from the stored prefs and
 * files.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SavingTests : GameTest
{
    public SavingTests()
    {
        OpenGame();
    }

    /// <summary>
    /// The first call opens the name panel and the second saves under the typed name; the 2.1 s
    /// wait outlasts the capture and the flash that follows.
    /// </summary>
    static void Save(string name)
    {
        Shot.TakeScreenShot();
        Host.Get<Text>("NamePanel/Name").text = name;
        Shot.TakeScreenShotWithName();
        Host.Wait(2.1f);
    }

    /// <summary>Home, then Play: scene 1 again, with its gallery loaded.</summary>
    static void ReloadGame()
    {
        Gm.Home();
        Engine.Frame();
        Host.Get<MainMenu>("MainMenu").PlayBtnClick();
        // Seven seconds cover the menu bar and the loading screen.
        Host.Wait(7f);
    }

    [Fact]
    public void SavingAnEditedLookWritesThePictureAndItsOutfit()
    {
        Gm.StartNewGame(1);
        // An unedited look is not saved: the NoSave panel shows instead of the name panel.
        Shot.TakeScreenShot();
        Assert.True(Shows("Canvas/NoSave"));
        Shot.DisableUnSaved();
        Assert.False(Shows("Canvas/NoSave"));
        Pick(4, 5);
        Gm.ColorChangeHairs("000100000");
        int ads = adManager.Instance.adsShown;
        Shot.TakeScreenShot();
        Assert.True(Shows("Canvas/NamePanel"));
        Host.Get<Text>("NamePanel/Name").text = "Anna";
        Shot.TakeScreenShotWithName();
        // The HUD is hidden while the capture is taken, then comes back after the flash.
        Assert.False(Shows("Canvas/HUD"));
        Host.Wait(1.1f);
        // The first girl save is file DressUpGirl1?Anna, recorded under GirlPath1; Girl1H holds
        // the picked hair 5, Girl1HC its tint, and Girl1P is -1 because nothing was picked there.
        Assert.True(File.Exists(Path.Combine(data, "DressUpGirl1?Anna")));
        Assert.Equal("DressUpGirl1?Anna", PlayerPrefs.GetString("GirlPath1"));
        Assert.Equal(5, PlayerPrefs.GetInt("Girl1H"));
        Assert.Equal("000100000", PlayerPrefs.GetString("Girl1HC"));
        Assert.Equal(-1, PlayerPrefs.GetInt("Girl1P"));
        Assert.True(Shows("Canvas/Flash"));
        Host.Wait(1f);
        Assert.False(Shows("Canvas/Flash"));
        Assert.True(Shows("Canvas/HUD"));
        Assert.True(Shows("Canvas/Saved"));
        Assert.Equal(ads + 1, adManager.Instance.adsShown);
        Shot.DisableSaved();
        Host.Wait(1.1f);
        // Closing the Saved panel brings the rating prompt a second later.
        Assert.True(Shows("Canvas/RateUs"));
        Shot.TakeScreenShot();
        // With no change since the save, a new capture is refused again.
        Assert.True(Shows("Canvas/NoSave"));
    }

    [Theory]
    [InlineData(1, "Girl")]
    [InlineData(2, "Boy")]
    public void ASavedLookComesBackFromTheGallery(int chr, string name)
    {
        Gm.StartNewGame(chr);
        Pick(1, 3);
        Gm.ColorChangeHairs("100000000");
        Pick(5, 2);
        Gm.ColorChangeHairs("001002003");
        Pick(12, 4);
        Gm.ColorChangeHairs("007008009");
        Pick(14, 2);
        Gm.ColorChangeHairs("004005006");
        Pick(9, 1);
        Pick(6, 2);
        Gm.ColorChangeHairs("050050050");
        Gm.BAseColorChange("050060070");
        // Two saves give two gallery pictures, the first in slot Pic2 and the second in Pic3.
        Save("First");
        Pick(1, 5);
        Save("Second");

        ReloadGame();
        Gm.ShowGallery();
        Engine.Frame();
        Assert.Equal("First", Host.Get<Text>("Gallery/Pic2/Name").text);
        Assert.Equal("Second", Host.Get<Text>("Gallery/Pic3/Name").text);
        // The picture is the screen's size, so the loaded sprite is 640 high.
        Assert.Equal(640f, Host.Get<Image>("MainPanel/Pic2").sprite.rect.height);
        Host.Run("click Gallery/Pic2");
        // Clicking the first picture restores its outfit and tints, not the pants 5 picked for the
        // second save.
        Assert.Equal("Eyes2 Nose1 Pants3 Wings4 Gloves2", Worn(name));
        Assert.Equal("004005006", Tint(name + "/Gloves2"));
        Assert.Equal("100000000", Tint(name + "/Pants3"));
        Assert.Equal("001002003", Tint(name + "/Eyes2/Iris"));
        Assert.Equal("007008009", Tint(name + "/Wings4"));
        Assert.Equal("050060070", Tint(name + "/Base"));
        Assert.Equal("050050050", Tint("BackColor"));
        Assert.True(Shows("Background/BG2"));
        Assert.False(Shows("Canvas/Gallery"));
        Assert.Equal(0, Cc.SelectButon);
        Assert.False(Shows("Canvas/Palette1"));
        Assert.Equal(Sound.inGame, Sound.audioLoop.clip);
    }

    [Fact]
    public void TheGalleryListsGirlsThenBoysAndSkipsAMissingPicture()
    {
        Gm.StartNewGame(2);
        Pick(4, 1);
        Save("Ben");
        Gm.StartNewGame(1);
        Pick(4, 1);
        Save("Gone");
        Pick(4, 2);
        Save("Kept");
        // Deleting Gone's file leaves its keys behind, so the gallery must skip the entry itself.
        File.Delete(Path.Combine(data, "DressUpGirl1?Gone"));

        ReloadGame();
        Gm.ShowGallery();
        Assert.True(Shows("Canvas/Gallery"));
        Assert.False(Shows("Canvas/MainPanel"));
        // Kept moves up into Pic2 but keeps save number 2; the boy follows the girls in Pic3 and
        // Pic4 stays hidden.
        Assert.Equal("Kept", Host.Get<Text>("Gallery/Pic2/Name").text);
        Assert.Equal(2, Host.Get<ClickPicture>("Gallery/Pic2").Number);
        Assert.Equal("Ben", Host.Get<Text>("Gallery/Pic3/Name").text);
        Assert.Equal("Boy1", Host.Get<ClickPicture>("MainPanel/Pic3").name);
        Assert.False(Shows("Gallery/Pic4"));
        Gm.HideGallery();
        Assert.False(Shows("Canvas/Gallery"));
        Assert.True(Shows("Canvas/MainPanel"));
        Gm.ShowGallery();
        Host.Get<LoadGallery>("GalleryLoader").CloseGallery();
        Assert.False(Shows("Canvas/Gallery"));
        Assert.True(Shows("Canvas/MainPanel"));
    }

    [Fact]
    public void DeletingAPictureRemovesItsFileAndKeysAndRebuildsTheGallery()
    {
        Gm.StartNewGame(2);
        Pick(4, 1);
        Save("Ben");
        Pick(4, 2);
        Save("Carl");
        ReloadGame();
        Gm.ShowGallery();
        Engine.Frame();
        ClickPicture ben = Host.Get<ClickPicture>("Gallery/Pic2");
        Sprite loaded = Host.Get<Image>("Gallery/Pic2").sprite;
        Texture2D texture = loaded.texture;
        ben.ShowDeletePanel();
        Assert.True(Shows("Gallery/Pic2/Delete"));
        ben.NoDelete();
        Assert.False(Shows("Gallery/Pic2/Delete"));
        // Refusing the delete closes the panel and leaves the file in place.
        Assert.True(File.Exists(ben.path));

        ben.ShowDeletePanel();
        ben.YesDelete();
        // Deleting removes the file, sets Boy1H to -1 and drops the BoyPath1 key.
        Assert.False(File.Exists(Path.Combine(data, "DressUpBoy1?Ben")));
        Assert.Equal(-1, PlayerPrefs.GetInt("Boy1H"));
        Assert.False(PlayerPrefs.HasKey("BoyPath1"));
        Host.Wait(4.5f);
        // The picture is hidden first, and about 1.2 s later the gallery is rebuilt with Carl in
        // Pic2.
        Assert.False(Shows("Gallery/Pic2"));
        Host.Wait(1.2f);
        Assert.Equal("Carl", Host.Get<Text>("Gallery/Pic2/Name").text);
        // The old sprite and texture compare equal to null after the rebuild, as destroyed objects
        // do.
        Assert.True(loaded == null && texture == null);
        Assert.True(Shows("Gallery/Pic2"));
        Assert.False(Shows("Gallery/Pic3"));
    }

    [Fact]
    public void TheRatingPromptOffersNeverFromTheSecondRefusal()
    {
        Shot.Rate();
        Assert.True(Shows("Canvas/RateUs"));
        Shot.RateNo();
        Assert.False(Shows("Canvas/RateUs"));
        Shot.Rate();
        Assert.False(Shows("RateUs/Never"));
        Shot.RateNo();
        Shot.Rate();
        // Never appears only from the second refusal onward, and the reload below shows that this
        // survives a restart.
        Assert.True(Shows("RateUs/Never"));

        ReloadGame();
        Shot.Rate();
        Assert.True(Shows("RateUs/Never"));
        Shot.RateNever();
        // Choosing Never stores Rate as 1, after which the prompt no longer opens.
        Assert.Equal(1, PlayerPrefs.GetInt("Rate"));
        Shot.Rate();
        Assert.False(Shows("Canvas/RateUs"));
    }

    [Fact]
    public void RatingYesOpensTheStoreOnlyOnline()
    {
        Shot.Rate();
        Cc.IsNet = false;
        // Offline, Yes opens nothing, keeps the prompt and stores no Rate key; online it prints an
        // https address, closes the prompt and stores Rate as 1.
        Assert.DoesNotContain("OpenURL", Printed(Shot.RateYes));
        Assert.True(Shows("Canvas/RateUs"));
        Assert.False(PlayerPrefs.HasKey("Rate"));
        Cc.IsNet = true;
        Assert.Contains("OpenURL https://", Printed(Shot.RateYes));
        Assert.False(Shows("Canvas/RateUs"));
        Assert.Equal(1, PlayerPrefs.GetInt("Rate"));
    }

    [Fact]
    public void HomeAsksOnlyWhenTheLookChangedSinceTheLastSave()
    {
        Gm.StartNewGame(1);
        Pick(4, 1);
        Gm.HomePanelShow();
        Engine.Frame();
        // With unsaved changes, home asks first and highlights the Home button; closing the panel
        // restores its white colour.
        Assert.True(Shows("Canvas/PanelHome"));
        Assert.Equal(new Color32(241, 255, 0, 255), Host.Get<Image>("Home").color);
        Gm.HomePanelShowOff();
        Assert.False(Shows("Canvas/PanelHome"));
        Assert.Equal(new Color32(255, 255, 255, 255), Host.Get<Image>("Home").color);
        Save("Anna");
        Gm.HomePanelShow();
        Engine.Frame();
        // After a save, home goes straight to the main menu within one frame.
        Assert.True(Shows("MainMenu"));
    }

    [Fact]
    public void TheCanvasHomeButtonOpensTheMainScene()
    {
        Cc.Home();
        Engine.Frame();
        Assert.True(Shows("MainMenu"));
    }
}
