/*
 * Wins and losses of a level in scene 2 and what they write to PlayerPrefs. A win shows the win
 * panel, pays the reward and reputation, marks the level cleared with -1 and raises the section
 * counter. A replay of a cleared level pays less and leaves the section count alone. Filling the
 * alert bar loses, shows the lose panel and its animators, and pays a smaller share. A rating
 * prompt goes with each win until the player rates the game.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Winning and losing a level in scene 2.</summary>
public class OutcomeTests : GameTest
{
    [Theory]
    [InlineData(11, 200, 1)]
    [InlineData(110, 1750, 1)]
    [InlineData(710, 10000, 7)]
    public void ReachingTheGoalWinsPaysAndCountsTheSection(int level, float goal, int section)
    {
        vzlomMenu.indexLevel = level;
        // One point short of the goal, the level is won on its first frame with no taps.
        PlayerPrefs.SetFloat("saveScoreLevel" + level, goal - 1);
        PlayerPrefs.SetFloat("reputation", 10);
        PlayerPrefs.SetInt("saveSection" + section, 2);
        Load(2);
        var reward = Script<vibLevelScr>().btcForLevel;
        Assert.True(Active("winOrLose.panel"));
        Assert.False(Active("winOrLose.panelLose"));
        Assert.False(Object("codeText").GetComponent<Text>().enabled);
        Assert.Equal(reward, PlayerPrefs.GetFloat("bitcoins"));
        // Reputation rises by 15, from 10 to 25.
        Assert.Equal(25f, PlayerPrefs.GetFloat("reputation"));
        Assert.Equal(-1f, PlayerPrefs.GetFloat("saveScoreLevel" + level));
        Assert.Equal(3, PlayerPrefs.GetInt("saveSection" + section));

        // After 120 frames the win sound and labels appear, and the reward has not been paid a
        // second time.
        Run("wait 120");
        Assert.Equal("sounds.win", Playing("sounds.winOrLose"));
        Assert.Equal(new[] { " | BTC +" + reward, " | RP  +15", "HACKED" }, new[] { "btc", "rep", "vzlomano" }.Select(n => Text("winOrLose." + n)));
        Assert.Equal(reward, PlayerPrefs.GetFloat("bitcoins"));

        Assert.True(Active("winOrLose.panelback") && Active("winOrLose.panelfront"));
        // Closing the prompt with bh hides it without marking the game as rated.
        Run("winOrLose.bh");
        Assert.False(Active("winOrLose.panelback") || Active("winOrLose.panelfront"));
        Assert.Equal(0, PlayerPrefs.GetInt("isVoice"));
    }

    [Fact]
    public void ReplayPaysHalfAndTheRatingPromptShowsUntilRated()
    {
        // A saved -1 makes this a replay of a cleared level.
        PlayerPrefs.SetFloat("saveScoreLevel11", -1);
        PlayerPrefs.SetInt("levSymbolsForClick", 6);
        PlayerPrefs.SetInt("levCritChanseProxy", 6);
        PlayerPrefs.SetInt("levChanseErrors", 5);
        Load(2);
        Run("tap 100");
        Assert.False(Active("winOrLose.panel"));
        Run("tap 200");
        Assert.True(Active("winOrLose.panel"));
        // A replay pays 0.25, half of level 11's 0.5 reward, and reputation rises by 5 from 0.
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("bitcoins"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("reputation"));
        Assert.Equal(-1f, PlayerPrefs.GetFloat("saveScoreLevel11"));
        Assert.Equal(0, PlayerPrefs.GetInt("saveSection1"));

        Assert.True(Active("winOrLose.panelback") && Active("winOrLose.panelfront"));
        Assert.False(Object("winOrLose.done").GetComponent<Button>().interactable);
        // Choosing three stars colors the first three green and the rest red and enables the done
        // button.
        Run("winOrLose.bs3");
        Assert.True(Object("winOrLose.done").GetComponent<Button>().interactable);
        Assert.Equal(new[] { Color.green, Color.green, Color.green, Color.red, Color.red },
            Enumerable.Range(1, 5).Select(i => Object("winOrLose.s" + i).GetComponent<Button>().image.color));
        // bd prints an open command for the store page, sets "isVoice" to 1 and hides the prompt.
        Assert.StartsWith("open https://play.google.com/store/apps/details?id=", Captured("winOrLose.bd"));
        Assert.Equal(1, PlayerPrefs.GetInt("isVoice"));
        Assert.False(Active("winOrLose.panelback") || Active("winOrLose.panelfront"));

        // Once rated, a later win shows no prompt.
        Load(2);
        Run("tap 300");
        Assert.True(Active("winOrLose.panel"));
        Assert.False(Active("winOrLose.panelback") || Active("winOrLose.panelfront"));
    }

    /// <summary>
    /// A saved 50 drops to 0 on a loss, while a cleared level's -1 stays.
    /// </summary>
    [Theory]
    [InlineData(50f, 0f)]
    [InlineData(-1f, -1f)]
    public void FastTappingFillsTheAlertBarAndLoses(float saved, float savedAfterLoss)
    {
        PlayerPrefs.SetFloat("bitcoins", 1);
        PlayerPrefs.SetFloat("reputation", 3);
        PlayerPrefs.SetFloat("saveScoreLevel11", saved);
        Load(2);
        // The scene file leaves the outcome animators off until the outcome starts them.
        var animators = new[] { "textAnim", "textAnim2", "panelAnim", "textAnimL", "textAnim2L", "panelAnimL" }.Select(n => Object("winOrLose." + n).GetComponent<Animator>()).ToArray();
        foreach (var animator in animators) animator.enabled = false;
        var warning = Object("winOrLose.textWarning").GetComponent<Text>();
        // 80 taps keep the warning hidden; at 90 the warning text and sound start but the level is
        // not yet lost.
        Run("tap 80");
        Assert.False(warning.enabled);
        Run("tap 10");
        Assert.True(warning.enabled);
        Assert.Equal("sounds.warning", Playing("sounds.warningAs"));
        Assert.False(winOrLose.lose);

        // At 110 taps the alert bar is full and the level is lost.
        Run("tap 20");
        Assert.True(winOrLose.lose);
        Assert.True(Active("winOrLose.panelLose"));
        Assert.False(Active("winOrLose.panel"));
        Assert.Equal(new[] { false, false, false, true, true, true }, animators.Select(a => a.enabled));
        // A loss pays a third of level 11's 0.5 reward and takes 5 reputation, from 3 to -2.
        Assert.Equal(1 + 0.5f / 3f, PlayerPrefs.GetFloat("bitcoins"));
        Assert.Equal(-2f, PlayerPrefs.GetFloat("reputation"));
        Assert.Equal(savedAfterLoss, PlayerPrefs.GetFloat("saveScoreLevel11"));
        Run("wait 120");
        Assert.Equal("sounds.lose", Playing("sounds.winOrLose"));
        Assert.Equal(new[] { " | BTC +" + 0.5f / 3f, " | RP  -5", "GET NOTICED" }, new[] { "btcL", "repL", "wanted" }.Select(n => Text("winOrLose." + n)));
        Assert.Equal(-2f, PlayerPrefs.GetFloat("reputation"));

        // Reloading restarts scene 2 with the lose flag cleared and progress near zero.
        Run("winOrLose.reloadLevel", "wait");
        Assert.Equal(2, Engine.scene);
        Assert.False(winOrLose.lose);
        Assert.InRange(Object("progressSlide").GetComponent<Slider>().value, 0, 2);
        Run("winOrLose.next");
        Assert.Equal(1, Engine.scene);
    }
}
