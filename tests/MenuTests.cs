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
}
