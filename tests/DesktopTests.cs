/*
 * Loads scene 1 and presses its buttons by calling the scripts' handlers through the host's
 * commands, then checks what changed: which panels are active, the texts shown, the clip playing,
 * the PlayerPrefs values saved and whether another scene was loaded. Prefs that a test depends on
 * are set before loading, so the scripts see them as the scene starts. Each script's object
 * carries its class name, and the objects Fill adds for its fields carry the class, a dot and the
 * field, with [i] for an array slot. The ad and billing stubs decide success through
 * Advertisement.nextResult and OpenIAB.paid.
 */
using System.Linq;
using OnePF;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 1, the desktop, driven through the example's commands.</summary>
public class DesktopTests : GameTest
{
    [Theory]
    [InlineData("btn_start", "gmstart", "gm2start")]
    [InlineData("btn_languages", "gmlanguages", "gm2languages")]
    [InlineData("btn_shop", "gmshop", "gm2shop")]
    public void PanelOpensAndClosesFiftyFramesAfterTheSecondPress(string handler, string panel, string panel2)
    {
        Load(1);
        Run("buttonsMenu." + handler);
        Assert.True(Active("buttonsMenu." + panel) && Active("buttonsMenu." + panel2));
        Assert.Equal("sounds.bclick", Playing("sounds"));

        // The handler's own frame plus 49 waits leave the panel open, and the one wait after that
        // closes both panels.
        Run("buttonsMenu." + handler, "wait 49");
        Assert.True(Active("buttonsMenu." + panel));
        Run("wait");
        Assert.False(Active("buttonsMenu." + panel) || Active("buttonsMenu." + panel2));
    }

    [Fact]
    public void OptionsAndInfoCloseEachOther()
    {
        Load(1);
        Run("buttonsMenu.btn_option");
        Assert.True(Active("buttonsMenu.gm41") && Active("buttonsMenu.gm45"));
        // Pressing info while options is open leaves neither panel up 20 frames later, and
        // pressing both in turn does the same.
        Run("buttonsMenu.btn_info", "wait 20");
        Assert.False(Active("buttonsMenu.gm41") || Active("buttonsMenu.gm51"));

        Run("buttonsMenu.btn_info", "buttonsMenu.btn_option", "wait 20");
        Assert.False(Active("buttonsMenu.gm51") || Active("buttonsMenu.gm41"));
    }

    [Fact]
    public void ShopTabsMoreGamesAndExit()
    {
        Load(1);
        Run("buttonsMenu.btn_shop2");
        // The chosen tab's button is made non-interactable and only its list shows.
        Assert.False(Object("buttonsMenu.shop2").GetComponent<Button>().interactable);
        Assert.True(Active("buttonsMenu.shop2list") && !Active("buttonsMenu.shop1list"));
        Run("buttonsMenu.btn_shop1");
        Assert.False(Object("buttonsMenu.shop1").GetComponent<Button>().interactable);
        Assert.True(Active("buttonsMenu.shop1list") && !Active("buttonsMenu.shop2list"));

        // The developer page is checked through the printed "open" line, since OpenURL opens
        // nothing here.
        Assert.Contains("open https://play.google.com/store/apps/developer?id=", Captured("buttonsMenu.btn_moregames"));
        Run("buttonsMenu.btn_exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void DeletingProgressWarnsThenClearsAllAndRestarts()
    {
        // A value saved before loading shows that deleting clears every pref, not only the ones
        // the scene set.
        PlayerPrefs.SetFloat("bitcoins", 9);
        Load(1);
        Run("buttonsMenu.btn_delete");
        Assert.True(Active("buttonsMenu.gmred1") && Active("buttonsMenu.gmred2") && Active("buttonsMenu.gmred3"));
        Assert.Equal("sounds.eor", Playing("sounds"));
        Run("buttonsMenu.btn_delete2");
        Assert.False(Active("buttonsMenu.gmred1") || Active("buttonsMenu.gmred2") || Active("buttonsMenu.gmred3"));

        // The third delete button clears every pref and loads scene 0, the splash.
        Run("buttonsMenu.btn_delete3");
        Assert.Empty(PlayerPrefs.all);
        Assert.Equal(0, Engine.scene);
    }

    [Fact]
    public void LanguageChoiceFillsTheTextsAndHoldsOnTheNextLoad()
    {
        Engine.Load(1);
        var next = Object("EnglishLanguage.next").GetComponent<Button>();
        Assert.False(next.interactable);
        Run("EnglishLanguage.btn_changeEnglish");
        Assert.Equal(2, PlayerPrefs.GetInt("lang_ch"));
        Assert.True(next.interactable);
        Assert.Equal(new[] { "Interface", "Hack", "Glitcher 3", "pentagon", "YES" },
            new[] { "text1[0]", "list1[0]", "shop1[0]", "list2[19]", "red1[5]" }.Select(n => Text("EnglishLanguage." + n)));

        Run("EnglishLanguage.btn_changeRussian");
        Assert.Equal(1, PlayerPrefs.GetInt("lang_ch"));
        // Reloading keeps the Russian choice: next stays interactable and the texts come back in
        // Russian.
        Load(1);
        Assert.True(Object("EnglishLanguage.next").GetComponent<Button>().interactable);
        Assert.Equal("Интерфейс", Text("EnglishLanguage.text1[0]"));
        Assert.Equal("ДА", Text("EnglishLanguage.red1[5]"));
    }

    [Fact]
    public void TutorialPagesAndStartingTheGame()
    {
        Load(1);
        Assert.True(Active("languages.startpanel1") && Active("languages.startpanel2"));
        // Three presses reach page 4, where buttonnext shows; a fourth reaches page 5 and hides
        // it, and back restores page 4 along with the button.
        Run("languages.btn_startnext", "languages.btn_startnext", "languages.btn_startnext");
        Assert.True(Active("languages.buttonnext") && Active("languages.startlist4"));
        Run("languages.btn_startnext");
        Assert.True(Active("languages.startlist5") && !Active("languages.startlist4"));
        Assert.False(Active("languages.buttonnext"));
        Run("languages.btn_startback");
        Assert.True(Active("languages.startlist4") && !Active("languages.startlist5") && Active("languages.buttonnext"));

        Run("languages.startgame");
        // Starting stores 1 under starting, which keeps the tutorial panels closed on the next
        // load.
        Assert.Equal(1, PlayerPrefs.GetInt("starting"));
        Assert.False(Active("languages.startpanel1") || Active("languages.startpanel2"));
        Load(1);
        Assert.False(Active("languages.startpanel1") || Active("languages.startpanel2"));
    }

    [Fact]
    public void LevelListPagesAndSections()
    {
        Load(1);
        Button Button(string name) => Object("languages." + name).GetComponent<Button>();
        Assert.False(Button("back").interactable);
        // Seven presses move from list1 to list8, the last page, where next is disabled.
        for (int i = 0; i < 7; i++) Run("languages.btn_next");
        Assert.True(Active("languages.list8") && !Active("languages.list7"));
        Assert.False(Button("next").interactable);
        Assert.True(Button("back").interactable);
        Run("languages.btn_back");
        Assert.True(Active("languages.list7") && !Active("languages.list8") && Button("next").interactable);

        Run("languages.btn_v3");
        // Only the chosen section's slot is active: btn_v3 shows vzlom[2] and btn_v8 shows
        // vzlom[7], with slots counting from 0.
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 8).Where(i => Active("languages.vzlom[" + i + "]")));
        Run("languages.btn_v8");
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 8).Where(i => Active("languages.vzlom[" + i + "]")));
    }

    [Fact]
    public void LearningALanguageChargesBitcoinsOnceAndKeepsReputation()
    {
        PlayerPrefs.SetFloat("reputation", 250);
        PlayerPrefs.SetFloat("bitcoins", 1.5f);
        Load(1);
        // With 1.5 bitcoins and 250 reputation the labels read 1.5B and 250, and language 1 is
        // priced at 15 reputation and 0.50 bitcoins.
        Assert.Equal(new[] { "1.5B", "250", "■■□□□□□□□□", "15RP | 0.50B" },
            new[] { "player2", "player3", "player4", "text[1]" }.Select(n => Text("Byulanguages." + n)));

        // Buying takes only the bitcoins, 1.5 − 0.5 = 1, leaves reputation at 250 and marks the
        // language as learned.
        Run("Byulanguages.btn2");
        Assert.Equal(1f, PlayerPrefs.GetFloat("bitcoins"));
        Assert.Equal(250f, PlayerPrefs.GetFloat("reputation"));
        Assert.Equal(1, PlayerPrefs.GetInt("c"));
        Assert.Equal("изучен", Text("Byulanguages.text[1]"));
        Assert.Equal("sounds.pchs", Playing("sounds"));

        Run("Byulanguages.btn2");
        Assert.Equal(1f, PlayerPrefs.GetFloat("bitcoins"));
        Assert.False(Active("Byulanguages.red1"));
    }

    [Theory]
    [InlineData(59, 10)]
    [InlineData(100, 2.9f)]
    public void TooLittleReputationOrBitcoinsRefusesTheLanguage(float reputation, float bitcoins)
    {
        // Too little reputation (59) and too few bitcoins (2.9) are refused the same way: warning
        // panels, the error clip, bitcoins unchanged and python left at 0.
        PlayerPrefs.SetFloat("reputation", reputation);
        PlayerPrefs.SetFloat("bitcoins", bitcoins);
        Load(1);
        Run("Byulanguages.btn5");
        Assert.True(Active("Byulanguages.red1") && Active("Byulanguages.red2") && Active("Byulanguages.red3"));
        Assert.Equal("sounds.eor", Playing("sounds"));
        Assert.Equal(bitcoins, PlayerPrefs.GetFloat("bitcoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("python"));

        Run("Byulanguages.btn_error");
        Assert.False(Active("Byulanguages.red1") || Active("Byulanguages.red2") || Active("Byulanguages.red3"));
    }

    [Fact]
    public void UpgradeRaisesTheLevelAndTakesThePrice()
    {
        PlayerPrefs.SetInt("levSymbolsForClick", 1);
        PlayerPrefs.SetFloat("bitcoins", 5);
        Load(1);
        // At level 1 with 5 bitcoins the first upgrade costs 1.00B and its bar is empty.
        Assert.Equal(new[] { "BUY 1.00B", "□□□□□", "BUY 0.50B" }, new[] { "one11", "o11", "two22" }.Select(n => Text("shops." + n)));

        // Buying raises the level to 2, leaves 5 − 1 = 4 bitcoins, fills one square and sets the
        // next price to 4.00B.
        Run("shops.btn_byu1");
        Assert.Equal(2, PlayerPrefs.GetInt("levSymbolsForClick"));
        Assert.Equal(4f, PlayerPrefs.GetFloat("bitcoins"));
        Assert.Equal(new[] { "BUY 4.00B", "■□□□□" }, new[] { "one11", "o11" }.Select(n => Text("shops." + n)));
        Assert.Equal("sounds.pchs", Playing("sounds"));
    }

    [Fact]
    public void UpgradeRefusedTopLevelAndDonate()
    {
        PlayerPrefs.SetInt("levSymbolsForClick", 6);
        PlayerPrefs.SetInt("levChanseGreatOp", 4);
        PlayerPrefs.SetFloat("bitcoins", 29);
        Load(1);
        Assert.Equal("BOUGHT", Text("shops.one11"));
        Assert.False(Object("shops.one1").GetComponent<Button>().interactable);

        // With 29 bitcoins the upgrade at level 4 is refused: the level and bitcoins stay as they
        // were and the warning panels open.
        Run("shops.btn_byu3");
        Assert.Equal(4, PlayerPrefs.GetInt("levChanseGreatOp"));
        Assert.Equal(29f, PlayerPrefs.GetFloat("bitcoins"));
        Assert.True(Active("shops.red1") && Active("shops.red2") && Active("shops.red3"));

        // shops.test sets levCritChanseProxy to 6, after which the second upgrade reads DONATE and
        // its button is disabled.
        Run("shops.test");
        Assert.Equal(6, PlayerPrefs.GetInt("levCritChanseProxy"));
        Assert.Equal("DONATE", Text("shops.two22"));
        Assert.False(Object("shops.two2").GetComponent<Button>().interactable);
    }

    [Fact]
    public void SectionBarsShowClearedLevels()
    {
        PlayerPrefs.SetInt("saveSection1", 3);
        PlayerPrefs.SetInt("saveSection7", 10);
        PlayerPrefs.SetInt("saveSection2", 11);
        Load(1);
        // Each bar has ten squares: 3 cleared levels fill three, 10 fill all of them, and 11
        // leaves the text empty.
        Assert.Equal("■■■□□□□□□□", Text("squareVzlomScr.texts[0]"));
        Assert.Equal("■■■■■■■■■■", Text("squareVzlomScr.texts[6]"));
        Assert.Equal("", Text("squareVzlomScr.texts[1]"));
    }

    [Fact]
    public void SoundFlagsPlayOnTheirSourceAndTheSwitchMutesAll()
    {
        Load(1);
        // swin and swarning are static flags; one frame later the sounds script plays each clip on
        // its own source.
        sounds.swin = 1;
        sounds.swarning = 1;
        Run("wait");
        Assert.Equal("sounds.win", Playing("sounds.winOrLose"));
        Assert.Equal("sounds.warning", Playing("sounds.warningAs"));

        // The switch stores 1 under offon and shows false; after a reload all three sources start
        // muted, and switching again unmutes them.
        Run("sounds.btn_turnsounds");
        Assert.Equal(1, PlayerPrefs.GetInt("offon"));
        Assert.Equal("-->false<--", Text("sounds.text"));
        Load(1);
        Run("wait");
        Assert.All(new[] { "sounds", "sounds.winOrLose", "sounds.warningAs" }, n => Assert.True(Object(n).GetComponent<AudioSource>().mute));
        Run("sounds.btn_turnsounds");
        Assert.Equal("-->true<--", Text("sounds.text"));
        Assert.False(Object("sounds").GetComponent<AudioSource>().mute);
    }

    [Theory]
    [InlineData(50, 1.5f)]
    [InlineData(99, 5)]
    [InlineData(120, 15)]
    [InlineData(200, 50)]
    [InlineData(500, 150)]
    public void FinishedRewardedVideoPaysTheTierShown(float reputation, float reward)
    {
        PlayerPrefs.SetFloat("reputation", reputation);
        Load(1);
        // Reputation picks the reward tier shown before the video; 99 and 120 land in different
        // tiers, 5 and 15 BTC.
        Assert.Equal("За просмотр рекламы вы получите " + reward + " BTC", Text("RewardAdController.text"));
        Run("RewardAdController.btn_video2");
        Assert.True(Active("RewardAdController.RewardPanel"));
        var before = Script<RewardAdController>();

        Run("RewardAdController.btn_video");
        Assert.Equal(reward, PlayerPrefs.GetFloat("bitcoins"));
        Assert.NotSame(before, Script<RewardAdController>());
        Assert.False(Active("RewardAdController.RewardPanel"));
    }

    [Fact]
    public void FailedVideoPaysNothingAndInterstitialsFollowTheTimer()
    {
        Load(1);
        Run("RewardAdController.btn_video2");
        // nextResult applies to the next rewarded show only, since Show resets it to null.
        Advertisement.nextResult = ShowResult.Failed;
        Run("RewardAdController.btn_video");
        Assert.Equal(0f, PlayerPrefs.GetFloat("bitcoins"));
        Assert.False(Active("RewardAdController.RewardPanel"));

        Load(1);
        // After loading, no interstitial shows in 598 waits and one shows on the next wait; the
        // following one comes 7200 frames later, which is 120 seconds at the fixed 60 frames a
        // second.
        Assert.DoesNotContain("interstitial", Captured("wait 598"));
        Assert.Contains("interstitial", Captured("wait"));
        Assert.DoesNotContain("interstitial", Captured("wait 7199"));
        Assert.Contains("interstitial", Captured("wait"));
    }

    [Fact]
    public void AdPanelsCloseAndOpenTheStorePage()
    {
        Load(1);
        // btn_0 closes all four ad panels; btn_1 closes them too and also opens the store page.
        Run("myAds.btn_0");
        Assert.DoesNotContain(Enumerable.Range(0, 4), i => Active("myAds.ButtonPanels[" + i + "]"));
        Load(1);
        Assert.StartsWith("open https://play.google.com/store/apps/details?id=", Captured("myAds.btn_1"));
        Assert.DoesNotContain(Enumerable.Range(0, 4), i => Active("myAds.ButtonPanels[" + i + "]"));
    }

    [Theory]
    [InlineData("buyBtc5", "bitcoins", 5)]
    [InlineData("buyBtc15", "bitcoins", 15)]
    [InlineData("buyBtc30", "bitcoins", 30)]
    [InlineData("buying300", "reputation", 300)]
    [InlineData("byuing100", "reputation", 100)]
    [InlineData("byuing200", "reputation", 200)]
    public void PaidPurchaseCreditsOnlyItsOwnAmountOnceAfterAReload(string component, string key, float amount)
    {
        // The purchase events are static and outlive a scene load, so loading twice checks that
        // the amount is still credited once, not once per load.
        Load(1);
        Load(1);
        // Marking the store paid lets the stub report success once billing is initialised and the
        // SKU is mapped.
        OpenIAB.paid = true;
        Run(component + ".Button");
        Assert.Equal(amount, PlayerPrefs.GetFloat(key));
        Assert.Equal(0f, PlayerPrefs.GetFloat(key == "bitcoins" ? "reputation" : "bitcoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("levCritChanseProxy"));
        // The default of 1 means a 0 here was written by the purchase, so each buy turns ads off.
        Assert.Equal(0, PlayerPrefs.GetInt("showAds", 1));
    }

    [Fact]
    public void ProxyPurchaseRemovesTheProxyAndUnpaidStorePaysNothing()
    {
        Load(1);
        // While the store is unpaid the stub fails with code 3 and the output carries the game's
        // error text; neither the proxy level nor showAds changes.
        Assert.Contains("Ошибка", Captured("byuing.Button"));
        Assert.Equal(0, PlayerPrefs.GetInt("levCritChanseProxy"));
        Assert.Equal(1, PlayerPrefs.GetInt("showAds", 1));

        OpenIAB.paid = true;
        Run("byuing.Button");
        // Once paid, the proxy purchase sets levCritChanseProxy to 6 and turns ads off without
        // paying any bitcoins.
        Assert.Equal(6, PlayerPrefs.GetInt("levCritChanseProxy"));
        Assert.Equal(0, PlayerPrefs.GetInt("showAds", 1));
        Assert.Equal(0f, PlayerPrefs.GetFloat("bitcoins"));
    }

    [Fact]
    public void LockedLevelWarnsAndLabelsShowTheKey()
    {
        PlayerPrefs.SetInt("c", 1);
        Load(1);
        // With only language c learned, level btc18 stays locked: the scene stays 1 and the
        // warning shows.
        Run("vzlomMenu.btc18");
        Assert.Equal(1, Engine.scene);
        Assert.True(Active("vzlomMenu.red1") && Active("vzlomMenu.red2") && Active("vzlomMenu.red3"));
        Assert.Equal("sounds.eor", Playing("sounds"));
        // Open levels read Open, and locked ones name the language they need in brackets.
        Assert.Equal(new[] { "Open", "(python)", "(rpg)" }, new[] { 2, 8, 70 }.Select(i => Text("vzlomMenu.texts[" + i + "]")));

        PlayerPrefs.SetInt("lang_ch", 1);
        // After switching to Russian a single frame relabels the levels, so the labels are
        // rewritten during frames and not only at load.
        Run("wait");
        Assert.Equal("Открыто", Text("vzlomMenu.texts[3]"));
    }
}
