/*
 * Checks the main menu's Play sequence and the hand hint's timing on the main panel. Without
 * OpenGame in a constructor, the first test begins from the menu.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PlayFillsTheBarOpensTheGameAndTheLoadingScreenGoes()
    {
        Host.Get<MainMenu>("MainMenu").PlayBtnClick();
        Transform bar = Host.Find("MainMenu/Bar").transform;
        float highest = 0;
        // Runs frames until the bar object is destroyed, for at most 30; the bar must reach 0.9 on
        // the way.
        for (int i = 0; i < 30 && Engine.Objects.Contains(bar.gameObject); i++)
        {
            Engine.Frame();
            highest = System.Math.Max(highest, bar.localScale.x);
        }
        Assert.Equal(0.9f, highest);
        Assert.True(Shows("Canvas/Loading"));
        Assert.True(Shows("Canvas/MainPanel"));
        Host.Wait(3.1f);
        Assert.False(Shows("Canvas/Loading"));
    }

    [Fact]
    public void TheHandHintShowsEveryFiveSecondsAndSkipsARoundWhenAsked()
    {
        OpenGame();
        Host.Wait(4.9f);
        Assert.False(Shows("MainPanel/Hand"));
        Host.Wait(0.2f);
        Assert.True(Shows("MainPanel/Hand"));
        Host.Wait(2.8f);
        Assert.False(Shows("MainPanel/Hand"));
        // Clearing isHand skips one showing of the hint and is set back to true, so the next one
        // appears.
        Host.Get<MainPanel>("MainPanel").isHand = false;
        Host.Wait(2.5f);
        Assert.False(Shows("MainPanel/Hand"));
        Assert.True(Host.Get<MainPanel>("MainPanel").isHand);
        Host.Wait(5f);
        Assert.True(Shows("MainPanel/Hand"));
    }
}
