/*
 * Drives the game end to end: each test opens a Game on a JSON save, or through Game.Main, which
 * also gets past the title and the day's gift. It then sends press, tap, wait and show commands
 * and checks three things: the printed text, the live VariableBase and scene objects, and the save
 * file read back as JSON. Game redirects the console and the data path, so every test holds its
 * Game in a using block. That way the folder is removed and the console restored even when an
 * assertion throws. Several waits are sized to the delays the checks depend on.
 */
using System;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each thing the game does, through the scenes as the start builds them.</summary>
public class PlayTests
{
    /// <summary>
    /// Every read goes through GameObject.Find on the current scene, so it follows whichever Game
    /// the test has open rather than a cached object.
    /// </summary>
    static VariableBase varBase => Game.varBase;

    [Fact]
    public void TitleSignsInOpensThePolicyAndLoadsTheMainSceneOnce()
    {
        using Game game = new Game("{\"Tutorial\":1}");
        // The constructor has already loaded Title and run one frame, so the sign-in line must be
        // in the output before any command.
        Assert.Contains("PlayGames sign-in", game.printed);
        // Do returns only what this press printed, so earlier output cannot satisfy the check on
        // the policy link.
        Assert.Contains("OpenURL http://telrovex.blog.fc2.com/blog-entry-16.html", game.Do("press PrivacyPolicy"));
        // Screen is pressed twice, 0.5 s apart, before Main has loaded. This save has no Day, so
        // the daily window appears and DailyClose must shut it before the menu can be used.
        game.Do("press Screen", "wait 0.5", "press Screen", "wait 0.6", "press DailyClose", "press Menu/Chara", "wait 1");
        Assert.True(Game.Shown("CharaMenu"));
    }

    [Fact]
    public void MainSceneShowsTheSaveAndOpensTheTutorialOnlyOnFirstLaunch()
    {
        using Game first = new Game("{\"Money\":12345678,\"MoneyKeta\":1,\"Isi\":7,\"BossLevel\":3,\"Volume\":80,\"BGM\":1,"
            + "\"Player1Lv\":4,\"Gatya2Lv\":2,\"Day\":\"" + DateTime.Today + "\"}");
        // Everything shown in this run is gathered into one string, and each expected fragment
        // below is searched for anywhere in it.
        string shown = first.Do("press Screen", "wait 1.1", "show Hud", "show TutorialMenu", "press TutorialMenu/Close", "press Menu/Chara",
            "wait 0.1", "show UpgradeList/2/Lv", "press Menu/Speka", "press ShowHelpers", "wait 0.1", "show HelperList/2/Lv", "quit");
        // Volume 80 is expected as 0.8 on the music and BGM 1 as bgm2. UpgradeList row 2 is
        // players[1], so Player1Lv 4 shows there. HelperList row 2 shows Gatya2Lv.
        foreach (string text in new[] { "Money: \"1億2345万678\"", "Level: \"3\"", "Stones: \"7\"", "playing Sound/bgm2 volume 0.8",
            "チュートリアル 1/5", "Lv: \"4\"", "Lv: \"Lv 2\"" })
            Assert.Contains(text, shown);
        using Game second = new Game(first.saveFile);
        // The quit in the first run wrote the file this second run starts from, so the finished
        // tutorial must not reopen and the money must carry over.
        second.Do("press Screen", "wait 1.1");
        Assert.False(Game.Shown("TutorialMenu"));
        Assert.Contains("Money: \"1億2345万678\"", second.Do("show Money"));
    }

    [Fact]
    public void CharactersAndHelpersShootTheEnemyAndAKillPaysAndCounts()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"Player1Lv\":1,\"Gatya3Lv\":2}");
        // After 1.9 s each owner should have fired at least once, so all three damage values are
        // on the field together.
        string shown = game.Do("wait 1.9", "show DamageTexts");
        // Each owner's attack: character 1 at Lv 1 is 10, character 2 is 30, helper 3 at Lv 2 twice the tap's 10.
        Assert.Contains("\"10\"", shown);
        Assert.Contains("\"30\"", shown);
        Assert.Contains("\"20\"", shown);
        // Until polls every 0.1 s for up to 30 s and fails the test if no kill has happened by
        // then.
        game.Until(() => varBase.enemyToubatsu > 0);
        // Checked as a lower bound, not an exact sum.
        Assert.True(varBase.money >= 28);
        Assert.Contains("ACHIEVEMENT_ID_ENEMY_KILL_1 1", game.printed);
        Assert.Contains("LEADERBOARD_ID_ENEMY_KILL 1", game.printed);
        // Once the kill is counted, the next enemy is expected at full HP.
        Assert.Equal(Game.Get<Slider>("EnemyHP").maxValue, Game.Get<Slider>("EnemyHP").value);
    }

    [Fact]
    public void TapShootsFromThePointAndFillsThePowerGaugeToFifty()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"Player0Lv\":0}");
        // Kept so the same slider can be read again after the waits.
        Slider hp = Game.Get<Slider>("EnemyHP");
        // Player0Lv 0 leaves no character shooting, so only the tap deals damage, and one tap is
        // expected to add 1% power.
        Assert.Contains("Power: \"+1%\"", game.Do("tap 0 0", "show Power"));
        game.Do("wait 1");
        // The single tap's shot lands within the second and takes exactly 10 HP.
        Assert.Equal(hp.maxValue - 10, hp.value);
        // 100 more taps would pass 100% if nothing capped them. The gauge must stop at 50, and 49
        // allows one point lost to decay during the taps.
        for (int i = 0; i < 100; i++)
            game.Do("tap 2 -3");
        int power = varBase.power;
        Assert.InRange(power, 49, 50);
        game.Do("wait 3");
        // Power is expected to fall by one point a second once tapping stops, 3 points in 3 s, and
        // the gauge slider must show the same value.
        Assert.Equal(power - 3, varBase.power);
        Assert.Equal(power - 3, Game.Get<Slider>("PowerGauge").value);
    }

    [Fact]
    public void SkillsLastThirtySecondsPlusHelperFiveAndApplyTheirEffects()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"Gatya5Lv\":2}");
        // The start time is taken before the skills so the later wait can end exactly 31 s after
        // they began.
        double start = Host.time;
        // Menu/Home closes the item menu again so the three skill icons can be seen on the field.
        game.Do("press Menu/Item", "press Skill0", "press Skill1", "press Skill2", "press Menu/Home");
        Assert.True(Game.Shown("SkillIcon0") && Game.Shown("SkillIcon1") && Game.Shown("SkillIcon2"));
        game.Until(() => varBase.enemyToubatsu > 0);
        // With skill 0 running, the tap's 10 appears as 15, the same 1.5 factor that
        // RuleTests.DamageMultipliers checks.
        Assert.Contains("\"15\"", game.Do("show DamageTexts"));
        Assert.Contains(varBase.money, new[] { 42, 85 });
        game.Do("press BossButton", "wait 2");
        Assert.Equal(5.0f, Game.Get<Rigidbody2D>("Boss").position.y, 1);
        // The wait is computed to reach 31 s after the start. InvariantCulture keeps a period as
        // the decimal mark so the wait command reads the number in any locale.
        game.Do("wait " + (31 - (Host.time - start)).ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.True(Game.Shown("SkillIcon0"));
        game.Do("wait 2");
        // The icons still show at 31 s and are gone 2 s later, so the duration with this helper
        // level lies between those two times.
        Assert.False(Game.Shown("SkillIcon0") || Game.Shown("SkillIcon1") || Game.Shown("SkillIcon2"));
    }

    [Fact]
    public void BossFightWinRaisesTheLevelAndPaysAndLossClearsThePower()
    {
        using (Game game = Game.Main("{\"Tutorial\":1,\"Player5Lv\":10}"))
        {
            // Pressing the boss button is expected to lift the normal enemy above y 4.5, to switch
            // to the boss music and to turn the button off while the fight lasts.
            game.Do("press BossButton");
            Assert.True(GameObject.Find("Enemy").transform.position.y > 4.5f);
            Assert.Contains("playing Sound/bgm2", game.Do("show Music"));
            Assert.Contains("[button off]", game.Do("show BossButton"));
            // Player5Lv 10 should win the fight without any tap.
            game.Until(() => Game.Shown("Result"));
            string shown = game.Do("show Hud");
            // Beating the level 1 boss pays 154 money and 1 stone, and the level and maxLevel both
            // become 2.
            foreach (string text in new[] { "ResultText: \"勝利\" red", "Money: \"154\"", "Level: \"2\"", "Stones: \"1\"" })
                Assert.Contains(text, shown);
            Assert.Equal(2, varBase.maxLevel);
            Assert.Contains("ACHIEVEMENT_ID_BOSS_KILL_1 100", game.printed);
            Assert.Contains("LEADERBOARD_ID_BOSS_LEVEL 2", game.printed);
            // Within one more second the result is gone, bgm1 is back and the enemy returns to y
            // 1.5.
            game.Do("wait 1");
            Assert.False(Game.Shown("Result"));
            Assert.Contains("playing Sound/bgm1", game.Do("show Music"));
            Assert.Equal(1.5f, GameObject.Find("Enemy").transform.position.y);
        }
        using (Game game = Game.Main("{\"Tutorial\":1,\"Player0Lv\":0}"))
        {
            // No character shoots and only two taps are made, so the fight ends in a loss.
            game.Do("press BossButton", "tap 0 0", "tap 0 0");
            game.Until(() => Game.Shown("Result"));
            Assert.Contains("ResultText: \"敗北\" blue", game.Do("show Result"));
            // A loss is expected to empty the power gauge and keep the boss level at 1.
            Assert.Equal(0, varBase.power);
            Assert.Equal(1, varBase.BossLevel);
        }
    }

    [Fact]
    public void MoneyIsShownWithUnitsAndSavedEveryMinuteOnPauseAndOnQuit()
    {
        // No character shoots, so only the tap attack's purchases change the money.
        using Game game = Game.Main("{\"Tutorial\":1,\"Money\":12345678,\"MoneyKeta\":1,\"Player0Lv\":0}");
        Assert.Contains("Money: \"1億2345万678\"", game.Do("show Money"));
        // Buy then Release on row 0, the tap attack, buys one level for 1. The save still holds
        // the old amount because it is written on a timer.
        game.Do("press Menu/Chara", "wait 0.1", "press UpgradeList/0/Buy", "press UpgradeList/0/Release");
        Assert.Equal(12345677, varBase.money);
        Assert.Equal(12345678, game.Saved()["Money"].GetInt32());
        // Allows up to 60 s for the timed save to write the new amount.
        game.Until(() => game.Saved()["Money"].GetInt32() == 12345677, 60);
        // Pause writes the save at once, with no timer wait in between.
        game.Do("press UpgradeList/0/Buy", "press UpgradeList/0/Release", "pause");
        Assert.Equal(12345676, game.Saved()["Money"].GetInt32());
        // Quit also writes the save, and the digit count stays 1 throughout.
        game.Do("resume", "press UpgradeList/0/Buy", "press UpgradeList/0/Release", "quit");
        Assert.Equal(12345675, game.Saved()["Money"].GetInt32());
        Assert.Equal(1, game.Saved()["MoneyKeta"].GetInt32());
    }

    [Fact]
    public void MenusOpenOneWindowAtATimeAndHomeAsksForARatingOnceFromLevelThirty()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"BossLevel\":30}");
        // Opening Item while Chara is open replaces Chara, and pressing Item again closes it.
        game.Do("press Menu/Chara", "press Menu/Item");
        Assert.True(!Game.Shown("CharaMenu") && Game.Shown("ItemMenu"));
        game.Do("press Menu/Item");
        Assert.False(Game.Shown("ItemMenu"));
        Assert.Contains("PlayGames show leaderboards", game.Do("press Menu/Ranking"));
        Assert.Contains("PlayGames show achievements", game.Do("press Menu/Achievement"));
        // At BossLevel 30, Home replaces the open Speka menu with the rating window.
        game.Do("press Menu/Speka", "press Menu/Home");
        Assert.True(!Game.Shown("SpekaMenu") && Game.Shown("HyoukaMenu"));
        Assert.Contains("OpenURL market://details?id=", game.Do("press HyoukaMenu/Rate"));
        // After Rate was pressed, Home must not bring the rating window back.
        game.Do("press Menu/Home");
        Assert.False(Game.Shown("HyoukaMenu"));
    }

    [Fact]
    public void TutorialHasFivePagesWithPrevOffOnTheFirstAndNextClosingAfterTheLast()
    {
        using Game game = new Game();
        string shown = game.Do("press Screen", "wait 1.1", "show TutorialMenu");
        Assert.Contains("PageText: \"チュートリアル 1/5\"", shown);
        Assert.Contains("Prev: [button off]", shown);
        // Four Next presses go from page 1 to page 5. There Next reads as the close button, and
        // the page image index is zero-based, so it shows 4.
        shown = game.Do("press Next", "press Next", "press Next", "press Next", "show TutorialMenu");
        Assert.Contains("PageText: \"チュートリアル 5/5\"", shown);
        Assert.Contains("Next: [button] \"閉じる\"", shown);
        Assert.Contains("Page: image 4", shown);
        game.Do("press Next");
        Assert.False(Game.Shown("TutorialMenu"));
    }

    [Fact]
    public void UpgradesBuyOneHeldTenOrAllLevelsAndUnlockACharacter()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"Money\":50000,\"Player0Lv\":0}");
        // Row 2 is players[1]. Its first purchase unlocks it and costs 40, leaving 49960.
        game.Do("press Menu/Chara", "wait 0.1", "press UpgradeList/2/Buy", "press UpgradeList/2/Release");
        Player second = Game.main.players[1];
        Assert.Equal(1, second.kaihouFlag);
        Assert.Equal(49960, varBase.money);
        Assert.Contains("Name: \"キャラ2\"", game.Do("show UpgradeList/2"));
        Assert.Contains("ACHIEVEMENT_ID_CHARA_1 50", game.printed);
        // From Lv 1, Next10 is expected to reach Lv 10.
        game.Do("press UpgradeList/2/Next10");
        Assert.Equal(10, second.lv);
        // Holding Buy for a second keeps buying, which takes the level past 12.
        game.Do("press UpgradeList/2/Buy", "wait 1", "press UpgradeList/2/Release");
        Assert.True(second.lv > 12);
        // Max buys until the next level costs more than what is left, which also turns Buy off.
        game.Do("press UpgradeList/2/Max");
        Assert.True(varBase.money < second.money);
        Assert.Contains("Buy: [button off]", game.Do("show UpgradeList/2"));
        // Pause saves the level under Player1Lv, the key for players[1].
        game.Do("pause");
        Assert.Equal(second.lv, game.Saved()["Player1Lv"].GetInt32());
    }

    [Fact]
    public void SkinsOwnedCanBeChosenAndChangeTheImageAndName()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"Player1Lv\":1}");
        // Row 1 is players[0]. Its skin list is built a frame after the button, hence the short
        // wait.
        game.Do("press Menu/Chara", "wait 0.1", "press UpgradeList/1/Skin", "wait 0.1");
        Assert.Contains("Image: image p0_4 white", game.Do("show SkinList/2"));
        // Skin 3 is not owned: its name is hidden, its image is drawn black and Choose is off.
        string locked = game.Do("show SkinList/3");
        Assert.Contains("Name: \"???\"", locked);
        Assert.Contains("image p0_5 black", locked);
        Assert.Contains("Choose: [button off]", locked);
        // Choosing closes the skin list, and the upgrade row then shows the chosen skin's image
        // and name.
        game.Do("press SkinList/2/Choose");
        Assert.False(Game.Shown("Skins"));
        string row = game.Do("show UpgradeList/1");
        Assert.Contains("Name: \"キャラ2\"", row);
        Assert.Contains("image p0_4", row);
    }

    [Fact]
    public void SkillAndHelperListsShowLevelsEffectsAndHideUnownedHelpers()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"Player0ItemLv\":3,\"Gatya1Lv\":2}");
        // Player0ItemLv 3 is expected to read as a 60% attack rise on skill row 1.
        Assert.Contains("Effect: \"キャラ1(1体目)の攻撃力が60%上昇\"", game.Do("press Menu/Speka", "wait 0.1", "show SkillList/1"));
        // HelperList row 1 is helper 1, so Gatya1Lv 2 shows as attack 20. Row 0 has no level in
        // this save and stays hidden.
        string helper = game.Do("press ShowHelpers", "wait 0.1", "show HelperList/1");
        foreach (string text in new[] { "Name: \"ゆっくり2\"", "Lv: \"Lv 2\"", "Effect: \"攻撃力 20\"", "Effect2: \"全キャラクターの攻撃力が2%上昇\"" })
            Assert.Contains(text, helper);
        Assert.Contains("Name: \"???\"", game.Do("show HelperList/0"));
    }

    [Fact]
    public void GachaTakesStonesDrawsAndRaisesSkillAndHelperLevels()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"Isi\":100}");
        // Only the tap's and character 1's item levels are counted here, as the skill draws of
        // these modes land there.
        Func<int> skills = () => Game.main.tapAttack.itemLv + Game.main.players[0].itemLv;
        Func<int> helpers = () => Array.ConvertAll(Game.main.playerGatyas, g => g.lv).Sum();
        // Gacha1 costs 10 stones for ten skill draws, and each draw adds one image to the result.
        game.Do("press Menu/Item", "press Gacha1", "wait 1.2");
        Assert.Equal(90, varBase.Isi);
        Assert.Equal(10, skills());
        Assert.Equal(10, game.Do("show GachaResult").Split("image").Length - 1);
        // Gacha3 costs 60 for ten draws with five helpers: stones go 90 - 60 = 30, skills 10 + 5 =
        // 15 and helper levels 5.
        game.Do("press GachaResult/Close", "press Gacha3", "wait 1.2");
        Assert.Equal(30, varBase.Isi);
        Assert.Equal(15, skills());
        Assert.Equal(5, helpers());
        game.Do("press GachaResult/Close", "pause");
        Assert.True(Game.Shown("Items"));
        Assert.Equal(30, game.Saved()["Isi"].GetInt32());
        // A key missing from the save counts as 0.
        Assert.Equal(15, new[] { "TapItemLv", "Player0ItemLv" }.Sum(k => game.Saved().TryGetValue(k, out JsonElement v) ? v.GetInt32() : 0));
    }

    [Fact]
    public void DailyGiftAndIdleRewardAndSharingPaysTheIdleMoneyAgain()
    {
        using Game game = new Game("{\"Tutorial\":1,\"Isi\":3,\"Day\":\"" + DateTime.Today.AddDays(-1) + "\",\"HoutiTime\":"
            + DateTime.Now.AddHours(-2).Ticks + "}");
        // Day is yesterday, so the gift lifts 3 stones to 8. HoutiTime two hours back pays 300
        // idle money.
        string shown = game.Do("press Screen", "wait 1.1", "show Daily", "show Hud");
        Assert.Contains("DailyClose", shown);
        Assert.Contains("IdleMoney: \"300\"", shown);
        Assert.Contains("Stones: \"8\"", shown);
        Assert.Equal(300, varBase.money);
        // Sharing from the idle window pays the idle money a second time, 300 to 600, and closes
        // the window.
        Assert.Contains("OpenURL https://twitter.com/intent/tweet?text=", game.Do("press Share"));
        Assert.Equal(600, varBase.money);
        Assert.False(Game.Shown("IdleWindow"));
    }

    [Fact]
    public void OptionsChangeVolumeAndTogglesAndOpenTheirWindowsAlone()
    {
        using Game game = Game.Main();
        // Dragging the slider changes the music at once, but the option is only stored on
        // VolumeEnd, hence -1 before that.
        game.Do("press Menu/Option", "set Volume 80");
        Assert.Equal(0.8f, Game.Get<AudioSource>("Music").volume);
        Assert.Equal(-1, varBase.LoadOption("Volume", -1));
        // After the toggles, RenzokuBoss reads 1 while ShowDamege and ShowShot read 0.
        game.Do("press VolumeEnd", "press RenzokuBoss", "press Damage", "press Shot");
        Assert.Equal(new[] { 80, 1, 0, 0 }, new[] { "Volume", "RenzokuBoss", "ShowDamege", "ShowShot" }.Select(k => varBase.LoadOption(k, -1)));
        string shown = game.Do("show OptionWindow");
        foreach (string text in new[] { "音量:80", "連続ボス ON", "ダメージ:OFF", "弾表示:OFF" })
            Assert.Contains(text, shown);
        // With damage and shots off, nothing on the field shows fading damage text or a Shot_
        // object after 3 s.
        shown = game.Do("wait 3", "show Field");
        Assert.DoesNotContain("alpha", shown);
        Assert.DoesNotContain("Shot_", shown);
        // Sharing from the options closes the option menu.
        Assert.Contains("OpenURL https://twitter.com", game.Do("press Share"));
        Assert.False(Game.Shown("OptionMenu"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer", game.Do("press Menu/Option", "press Rate"));
        // Each tab shows only its own window.
        game.Do("press OptionTabs/Credit");
        Assert.True(Game.Shown("CreditWindow") && !Game.Shown("OptionWindow"));
        game.Do("press OptionTabs/Option", "press Tutorial");
        Assert.True(Game.Shown("TutorialMenu") && !Game.Shown("OptionMenu"));
    }

    [Fact]
    public void MusicListsShowTheTracksAndChoosingOneSavesAndPlaysItInItsMode()
    {
        using Game game = Game.Main();
        string shown = game.Do("press Menu/Option", "press OptionTabs/BGM", "wait 0.1", "show BGMWindow");
        // The current track text holds a newline, printed escaped.
        Assert.Contains("Current: \"現在の曲:\\nBGM1\"", shown);
        Assert.Contains("Name: \"BGM2\"", shown);
        shown = game.Do("press BGMWindow/MusicList/1/Choose", "show BGMWindow/Current", "show Music");
        Assert.Contains("BGM2", shown);
        Assert.Contains("playing Sound/bgm2", shown);
        // Only the boss track becomes the first one. The normal track stays bgm2, and bgm1 plays
        // once a boss fight starts.
        game.Do("press OptionTabs/BossBGM", "wait 0.1", "press BossBGMWindow/MusicList/0/Choose");
        Assert.Equal(new[] { 1, 0 }, new[] { varBase.LoadOption("BGM", -1), varBase.LoadOption("BossBGM", -1) });
        Assert.Contains("playing Sound/bgm2", game.Do("show Music"));
        Assert.Contains("playing Sound/bgm1", game.Do("press Menu/Home", "press BossButton", "show Music"));
    }

    [Fact]
    public void EncyclopediasNameWhatWasReachedAndHideTheRest()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"MaxLevel\":2}");
        // Each MonsterList and BossList row holds several entries, numbered Name0, Name1 and so
        // on. With MaxLevel 2 the early ones are named and the later ones hidden and drawn black.
        game.Do("press Menu/Option", "press OptionTabs/Zukan", "wait 0.1");
        Assert.Contains("Name0: \"モンスター4\"", game.Do("show MonsterList/1"));
        string hidden = game.Do("show MonsterList/2");
        Assert.Contains("Name2: \"???\"", hidden);
        Assert.Contains("Image2: image mon8 black", hidden);
        game.Do("press OptionTabs/BossZukan", "wait 0.1");
        Assert.Contains("Name1: \"ボス2\"", game.Do("show BossList/0"));
        Assert.Contains("No0: \"No 3\"", game.Do("show BossList/1"));
        Assert.Contains("Name0: \"???\"", game.Do("show BossList/1"));
    }

    [Fact]
    public void HelpShowsSixTopicsAndGoesBack()
    {
        using Game game = Game.Main();
        game.Do("press Menu/Option", "press OptionTabs/Help");
        string[] titles = { "戦闘", "キャラ", "アイテム", "スペカ", "ランキング・実績", "設定" };
        // Each topic opens its description, and Back must return to the topic list before the next
        // press.
        for (int i = 0; i < titles.Length; i++)
            Assert.Contains("Title: \"" + titles[i] + "\"", game.Do("press Topic" + i, "show HelpWindow", "press HelpWindow/Description/Back"));
        Assert.True(Game.Shown("Topics") && !Game.Shown("Description"));
    }

    [Fact]
    public void StrongNewGameRaisesTheBonusAddsStonesAndStartsOver()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"BossLevel\":20,\"Money\":500,\"Player1Lv\":3,\"TapLv\":5,\"Player0Lv\":4}");
        // At BossLevel 20 the window shows a 40% bonus and 10 stones. After Confirm the stored
        // bonus is 20, set apart from the shown percentage.
        string shown = game.Do("press Menu/Option", "press OptionTabs/Reset", "show ResetWindow");
        Assert.Contains("ResetBonus: \"40%\"", shown);
        Assert.Contains("ResetStones: \"石+10個\"", shown);
        string printed = game.Do("press Confirm");
        Assert.Contains("LEADERBOARD_ID_NEW_GAME 1", printed);
        Main main = Game.main;
        // Reset sets the level to 1, money to 0, players[0] and the tap to Lv 1 and players[1] to
        // Lv 0, and counts one reset.
        Assert.Equal(new[] { 1, 0, 20, 10, 1, 1, 0, 1 }, new[] { varBase.BossLevel, varBase.money, varBase.bonus, varBase.Isi,
            varBase.resetNum, main.players[0].lv, main.players[1].lv, main.tapAttack.lv });
        Assert.Equal(1, game.Saved()["BossLevel"].GetInt32());
        Assert.False(Game.Shown("OptionMenu"));
    }

    [Fact]
    public void AchievementsAreReportedOnAndroidOnly()
    {
        using Game game = Game.Main("{\"Tutorial\":1,\"Money\":1000}");
        // Unlocking row 2 with 1000 money reports both achievements on the default Android
        // platform.
        string printed = game.Do("press Menu/Chara", "wait 0.1", "press UpgradeList/2/Buy", "press UpgradeList/2/Release");
        Assert.Contains("ACHIEVEMENT_ID_SKIN_1 200", printed);
        Assert.Contains("ACHIEVEMENT_ID_CHARA_7 4", printed);
        // Application state is global, so finally restores Android even if an assertion fails;
        // otherwise later tests would run as Windows.
        Application.platform = RuntimePlatform.WindowsEditor;
        try
        {
            // Unlocking row 3 and waiting 8 s yields a kill, which on Android would report, yet
            // nothing is printed here.
            printed = game.Do("press UpgradeList/3/Buy", "press UpgradeList/3/Release", "wait 8");
            Assert.True(varBase.enemyToubatsu > 0);
            Assert.DoesNotContain("PlayGames", printed);
        }
        finally
        {
            Application.platform = RuntimePlatform.Android;
        }
    }
}
