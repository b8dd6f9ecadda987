/*
 * A launch through Commands.Start shows the splash and reaches the desktop (scene 1) within 700
 * frames. On the first launch it seeds the save with starting values, and with "isRegister"
 * already set it keeps the saved ones. The splash's three objects appear in turn.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest
{
    [Fact]
    public void FirstLaunchSeedsTheSaveAndOpensTheDesktop()
    {
        Commands.Start();
        Run("wait 700");

        Assert.Equal(1, Engine.scene);
        Assert.Equal(0f, PlayerPrefs.GetFloat("bitcoins", -1));
        Assert.Equal(0f, PlayerPrefs.GetFloat("reputation", -1));
        foreach (var key in new[] { "isRegister", "levSymbolsForClick", "java", "showAds" }) Assert.Equal(1, PlayerPrefs.GetInt(key));
        foreach (var key in new[] { "levCritChanseProxy", "offon", "starting", "isVoice" }) Assert.Equal(0, PlayerPrefs.GetInt(key, -1));
    }

    [Fact]
    public void LaterLaunchKeepsSavedProgress()
    {
        PlayerPrefs.SetInt("isRegister", 1);
        PlayerPrefs.SetFloat("bitcoins", 12.5f);
        Commands.Start();
        Run("wait 700");

        Assert.Equal(1, Engine.scene);
        Assert.Equal(12.5f, PlayerPrefs.GetFloat("bitcoins"));
        // With "isRegister" set, "java" is not seeded and reads its default 0.
        Assert.Equal(0, PlayerPrefs.GetInt("java"));
    }

    [Fact]
    public void SplashCyclesItsThreeObjects()
    {
        Commands.Start();
        // The objects appear at 299, 329 and 359 frames, and each new one hides the previous one.
        Run("wait 299");
        Assert.True(Object("prega.one").activeSelf);
        Run("wait 30");
        Assert.True(Object("prega.two").activeSelf);
        Run("wait 30");
        Assert.True(Object("prega.three").activeSelf);
        Assert.False(Object("prega.one").activeSelf);
    }
}
