/*
 * Covers opening levels from the desktop (scene 1) and playing a level (scene 2). Scene 2 reads
 * vzlomMenu.indexLevel to pick the code text, goal and reward. Each tap types symbols of that
 * code, raises the alert slider, adds progress and saves it under "saveScoreLevel" plus the level
 * number. Other tests cover the idle matrix effect, camera shake, text height and language labels.
 * Skill levels such as "levSymbolsForClick" are set in PlayerPrefs before the load so typing is
 * predictable.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 2, the level, and opening it from the desktop, driven through the example's commands.</summary>
public class LevelTests : GameTest
{
    static Slider Slider(string name) => Object(name).GetComponent<Slider>();

    /// <summary>
    /// With the key set to 1, the handler switches to scene 2 with indexLevel set, for example
    /// "rpg" opens level 710.
    /// </summary>
    [Theory]
    [InlineData("btc11", "java", 11)]
    [InlineData("btc110", "php", 110)]
    [InlineData("btc710", "rpg", 710)]
    public void LearnedKeyOpensItsLevel(string handler, string key, int level)
    {
        PlayerPrefs.SetInt(key, 1);
        Load(1);
        Run("vzlomMenu." + handler);
        Assert.Equal(2, Engine.scene);
        Assert.Equal(level, vzlomMenu.indexLevel);
    }

    [Fact]
    public void ClearedLevelShowsHacked()
    {
        // A saved score of -1 counts as cleared, so levels 11 and 12 read "Hacked" while level 13
        // reads "Open".
        PlayerPrefs.SetInt("c", 1);
        PlayerPrefs.SetFloat("saveScoreLevel11", -1);
        PlayerPrefs.SetFloat("saveScoreLevel12", -1);
        Load(1);
        Assert.Equal(new[] { "Hacked", "Hacked", "Open" }, new[] { 1, 2, 3 }.Select(i => Text("vzlomMenu.texts[" + i + "]")));
        PlayerPrefs.SetInt("lang_ch", 1);
        // The label switches to the new language after one more frame without reloading the scene.
        Run("wait");
        Assert.Equal("Взломано", Text("vzlomMenu.texts[1]"));
    }

    [Theory]
    [InlineData(11, "java", 200, 0.5f)]
    [InlineData(12, "c", 300, 0.75f)]
    public void LevelLoadsItsCodeGoalAndReward(int level, string file, float goal, float reward)
    {
        vzlomMenu.indexLevel = level;
        Load(2);
        var vls = Script<vibLevelScr>();
        Assert.Equal(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", file + ".txt")), vls.textCode);
        Assert.Equal(goal, vls.scoreForWin);
        Assert.Equal(reward, vls.btcForLevel);
        Assert.Equal(goal, Slider("progressSlide").maxValue);

        Run("vibLevelScr.exitLevel");
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void EveryLevelHasACodeTextEndingInTdg()
    {
        // Rows 1 to 7 give levels row*10+1 to row*10+9 (11..19 up to 71..79) and a tenth level
        // row*100+10 (110 up to 710), 70 in all.
        foreach (var level in Enumerable.Range(1, 7).SelectMany(row => Enumerable.Range(1, 10).Select(col => col < 10 ? row * 10 + col : row * 100 + 10)))
        {
            vzlomMenu.indexLevel = level;
            Load(2);
            var code = Script<vibLevelScr>().textCode;
            // "tdg" must first appear exactly as the last three characters before trailing
            // whitespace.
            Assert.Equal(code.TrimEnd().Length - 3, code.IndexOf("tdg"));
        }
    }

    [Fact]
    public void EachTapTypesTheCodeRaisesTheAlertAndSavesProgress()
    {
        PlayerPrefs.SetInt("levSymbolsForClick", 6);
        Load(2);
        var code = Script<vibLevelScr>().textCode;
        // At 6 symbols per tap, 10 taps type the first 60 characters, shown after a leading space.
        Run("tap 10");
        Assert.StartsWith(" " + code.Substring(0, 60), Text("codeText"));
        Assert.Equal("КС:1", Text("countLines"));
        Assert.Matches("^КО:[0-9]+$", Text("errors"));
        Assert.Matches("^УИ:[0-9]+$", Text("greatInst"));
        Assert.Matches("^УО:[0-9]+$", Text("greatOp"));
        Assert.Equal(1f, Slider("agressiveSlide").value, 3);
        Assert.Equal("10%", Text("procentAgrSlide"));

        // The alert decays while idle: after 60 frames it sits between 0.5 and 0.95 and after 150
        // more it is zero, while the progress shown and saved stays equal.
        Run("wait 60");
        Assert.InRange(Slider("agressiveSlide").value, 0.5f, 0.95f);
        var progress = Slider("progressSlide").value;
        Assert.True(progress > 1);
        Assert.Equal(progress + "/200", Text("countScores"));
        Assert.Equal(progress, PlayerPrefs.GetFloat("saveScoreLevel11"));
        Run("wait 150");
        Assert.Equal(0f, Slider("agressiveSlide").value);

        // Reloading resumes from the saved progress, allowing up to one point more, and leaves
        // other levels' saved scores at 0.
        Load(2);
        Assert.InRange(Slider("progressSlide").value, progress, progress + 1);
        Assert.Equal(0f, PlayerPrefs.GetFloat("saveScoreLevel12"));
    }

    [Fact]
    public void TheEndOfTheCodeStartsItAgainAndProxySixRaisesNoAlert()
    {
        PlayerPrefs.SetInt("levSymbolsForClick", 6);
        PlayerPrefs.SetInt("levCritChanseProxy", 6);
        Load(2);
        var code = Script<vibLevelScr>().textCode;
        // Code.Length/6+1 taps of 6 symbols run past the marker, so the text shows the code up to
        // "tdg" and then its first 6 characters again. Proxy level 6 keeps the alert at zero
        // throughout.
        Run("tap " + (code.Length / 6 + 1));
        var body = code.Substring(0, code.IndexOf("tdg"));
        Assert.Contains(body + code.Substring(0, 6), Text("codeText"));
        Assert.Equal(0f, Slider("agressiveSlide").value);
    }

    [Fact]
    public void ResumedProgressHoldsWhenTheTextClearsAtItsEnd()
    {
        PlayerPrefs.SetInt("levSymbolsForClick", 2);
        PlayerPrefs.SetInt("levCritChanseProxy", 6);
        PlayerPrefs.SetFloat("saveScoreLevel11", 50);
        Load(2);
        // At 2 symbols per tap these taps reach the "tdg" marker; the next tap clears the text,
        // and progress resumed from 50 must not fall back.
        Run("tap " + Script<vibLevelScr>().textCode.IndexOf("tdg") / 2);
        var progress = Slider("progressSlide").value;
        Run("tap");
        Assert.Equal(progress, Slider("progressSlide").value, 3);
    }

    [Fact]
    public void MatrixEffectRunsAfterFiveAndThirtySecondsWithoutTapsAndStopsAtTheNext()
    {
        Load(2);
        var matrix = Object("matrixEffect");
        // The effect is still off 2040 frames after the last tap and on within 100 frames more.
        Run("tap", "wait 2040");
        Assert.False(matrix.GetComponent<Animator>().enabled);
        Run("wait 100");
        Assert.True(matrix.GetComponent<Animator>().enabled);
        Assert.True(((Color32)matrix.GetComponent<Image>().color).a > 0);
        Run("tap");
        Assert.False(matrix.GetComponent<Animator>().enabled);
        // The next tap turns the animator off and makes the image fully transparent.
        Assert.Equal(0, ((Color32)matrix.GetComponent<Image>().color).a);
    }

    [Fact]
    public void TapsAndKeysShakeTheCameraAroundItsStart()
    {
        Load(2);
        var camera = Object("Main Camera");
        Run("tap");
        Assert.True(camera.GetComponent<CameraShake>().isShaking);
        var moved = camera.transform.localPosition;
        // The shake offset is non-zero but no more than 1.18 units from the start position.
        Assert.InRange(Math.Sqrt(moved.x * moved.x + moved.y * moved.y + moved.z * moved.z), 1e-6, 1.18);
        Run("wait");
        Assert.NotEqual(moved, camera.transform.localPosition);
        // Shaking lasts through 28 frames after the tap and has stopped by the 29th.
        Run("wait 27");
        Assert.True(camera.GetComponent<CameraShake>().isShaking);
        Run("wait");
        Assert.False(camera.GetComponent<CameraShake>().isShaking);
        // A key press moves the camera once, but the next frame leaves it in place.
        Run("key Q");
        Assert.NotEqual(moved, camera.transform.localPosition);
        moved = camera.transform.localPosition;
        Run("wait");
        Assert.Equal(moved, camera.transform.localPosition);
    }

    [Fact]
    public void CodeTextHeightFollowsItsLines()
    {
        PlayerPrefs.SetInt("levSymbolsForClick", 6);
        Load(2);
        Run("tap 20", "wait");
        var lines = Text("codeText").Split('\n').Length;
        Assert.True(lines > 2);
        // Height is the line count times Text.lineHeight plus 20, traced after 20 taps and a
        // frame.
        Assert.Equal(lines * UnityEngine.UI.Text.lineHeight + 20, Object("codeText").GetComponent<RectTransform>().sizeDelta.y);
    }

    [Fact]
    public void LevelLabelsFollowTheLanguage()
    {
        Load(2);
        // Indexes 0, 8 and 11 of list1 sample the labels; "lang_ch" set to 1 gives the Russian
        // texts after a reload.
        Assert.Equal(new[] { "Results", "Please vote for the game! ;)", "Progress" }, new[] { 0, 8, 11 }.Select(i => Text("btnLevelSceneDalee.list1[" + i + "]")));
        PlayerPrefs.SetInt("lang_ch", 1);
        Load(2);
        Assert.Equal(new[] { "Результаты", "Пожалуйста, проголосуйте за игру ! ;)", "Прогресс" }, new[] { 0, 8, 11 }.Select(i => Text("btnLevelSceneDalee.list1[" + i + "]")));
    }
}
