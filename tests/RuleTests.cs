/*
 * Checks single game rules on a scene reached through Game.Main. Money and HP are handled as an
 * eight-digit value plus a count of implied digits, keta. Other rules covered are damage factors
 * and the boss's on-screen band, costs against money, gacha draws, reset rewards, daily and idle
 * rewards, and skill duration. Save builds the JSON save and Loss measures a hit, so each theory
 * row only gives inputs and the expected result.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// Save() gives {"Tutorial":1}, and Save("\"Isi\":100") gives {"Tutorial":1,"Isi":100}.
    /// </summary>
    static string Save(string more = "") => "{\"Tutorial\":1" + (more == "" ? "" : "," + more) + "}";

    /// <summary>
    /// Returns how far the slider dropped across the hit, and 0 when the hit changes nothing.
    /// </summary>
    static float Loss(Slider hp, Action hit)
    {
        float before = hp.value;
        hit();
        return before - hp.value;
    }

    [Theory]
    [InlineData(1234, 0, "1234")]
    [InlineData(12345678, 1, "1億2345万678")]
    [InlineData(123461, 2, "1234万6100")]
    [InlineData(12345678, 48, "1234a5678極")]
    [InlineData(12345678, 152, "1234aa5678z")]
    public void SetKetaLabelsTheTopTwoGroups(int num, int keta, string shown)
    {
        using Game game = Game.Main();
        // Rows put 1234 and the same 12345678 under different keta counts, to check how the shown
        // number and its unit labels change.
        Assert.Equal(shown, Game.varBase.SetKeta(num, keta));
    }

    /// <summary>
    /// The smaller operand is shifted down by the keta difference, and the result is kept to eight
    /// digits. For example, 12345678 k0 + 12345678 k2 aligns to 123456 + 12345678 = 12469134 k2.
    /// 99999999 + 1 = 100000000 becomes 10000000 k1. 5 + 12345678 k9 drops the 5 entirely.
    /// </summary>
    [Theory]
    [InlineData(12345678, 0, 12345678, 2, 12469134, 2)]
    [InlineData(5, 0, 12345678, 9, 12345678, 9)]
    [InlineData(100, 0, 23, 0, 123, 0)]
    [InlineData(12345678, 2, 12345, 1, 12346912, 2)]
    [InlineData(12345678, 9, 99999999, 0, 12345678, 9)]
    [InlineData(99999999, 0, 1, 0, 10000000, 1)]
    [InlineData(0, 0, 5, 4, 5, 4)]
    public void AddMoneyByDigitCount(int money, int keta, int num, int numKeta, int total, int totalKeta)
    {
        using Game game = Game.Main(Save($"\"Money\":{money},\"MoneyKeta\":{keta}"));
        Game.varBase.AddMoney(num, numKeta);
        Assert.Equal((total, totalKeta), (Game.varBase.money, Game.varBase.moneyKeta));
        Assert.Contains($"Money: \"{Game.varBase.SetKeta(total, totalKeta)}\"", game.Do("show Hud"));
    }

    /// <summary>
    /// Same alignment in reverse. 12345678 k2 - 12345 k1 shifts to 1234, leaving 12344444. 10500000
    /// k3 - 10000000 k3 leaves 500000 k3, renormalised to 50000000 k1. A far smaller subtrahend
    /// changes nothing.
    /// </summary>
    [Theory]
    [InlineData(12345678, 2, 12345, 1, 12344444, 2)]
    [InlineData(500, 0, 200, 0, 300, 0)]
    [InlineData(12345678, 9, 99999999, 0, 12345678, 9)]
    [InlineData(10500000, 3, 10000000, 3, 50000000, 1)]
    [InlineData(10000500, 2, 10000000, 2, 50000, 0)]
    [InlineData(20000000, 1, 10000000, 1, 10000000, 1)]
    public void SubMoneyByDigitCount(int money, int keta, int num, int numKeta, int rest, int restKeta)
    {
        using Game game = Game.Main(Save($"\"Money\":{money},\"MoneyKeta\":{keta}"));
        Game.varBase.SubMoney(num, numKeta);
        Assert.Equal((rest, restKeta), (Game.varBase.money, Game.varBase.moneyKeta));
    }

    // At level 50 the boss's HP has 31 implied digits and the enemy's 30, strong or not.
    [Theory]
    [InlineData("Boss", 31)]
    [InlineData("Enemy", 30)]
    public void DamageByDigitCount(string foe, int k)
    {
        using Game game = Game.Main(Save("\"BossLevel\":50"));
        // EnemyDamege takes a value and its keta. With k equal to the HP's digit count, 10000000
        // removes 10000000 on the slider, two digits fewer cut 12345678 to 123456, and nine fewer
        // remove nothing.
        Action<int, int> hit = foe == "Boss" ? Game.main.boss.EnemyDamege : Game.main.enemy.EnemyDamege;
        // The boss is placed at y 0, inside the band where it takes damage, and the checks allow 4
        // of float error on the slider.
        Game.main.boss.transform.position = new Vector2(0, 0);
        Slider hp = Game.Get<Slider>(foe + "HP");
        Assert.Equal(10000000, Loss(hp, () => hit(10000000, k)), 4.0);
        Assert.Equal(123456, Loss(hp, () => hit(12345678, k - 2)), 4.0);
        Assert.Equal(0, Loss(hp, () => hit(99999999, k - 9)));
        Assert.Equal((50, 0), (Game.varBase.BossLevel, Game.varBase.enemyToubatsu));
        // One digit more than the HP's count kills the foe: the boss raises the level to 51 and
        // the enemy adds a kill.
        hit(10000000, k + 1);
        Assert.Equal(foe == "Boss" ? (51, 0) : (50, 1), (Game.varBase.BossLevel, Game.varBase.enemyToubatsu));
    }

    /// <summary>
    /// 10000000 at 30 digits against the boss's 31, or 29 against the enemy's 30, removes 1000000.
    /// Skill 0 running or power 50 raises that by half, to 1500000.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 1000000)]
    [InlineData(1, 0, 1500000)]
    [InlineData(0, 50, 1500000)]
    public void DamageMultipliers(int skill, int power, int loss)
    {
        using Game game = Game.Main(Save("\"BossLevel\":50"));
        Game.main.boss.transform.position = new Vector2(0, 0);
        Game.varBase.skillTime[0] = skill;
        Game.varBase.power = power;
        Assert.Equal(loss, Loss(Game.Get<Slider>("BossHP"), () => Game.main.boss.EnemyDamege(10000000, 30)), 4.0);
        Assert.Equal(loss, Loss(Game.Get<Slider>("EnemyHP"), () => Game.main.enemy.EnemyDamege(10000000, 29)), 4.0);
    }

    [Fact]
    public void BossTakesDamageOnlyOnScreen()
    {
        using Game game = Game.Main();
        Slider hp = Game.Get<Slider>("BossHP");
        // The level 1 boss has 990 HP. Hits count for y from -3.7 to 4.5 inclusive, and miss at
        // 4.6 and -3.8.
        Assert.Equal(990, hp.maxValue);
        foreach ((float y, int loss) in new[] { (5.5f, 0), (4.6f, 0), (4.5f, 100), (-3.7f, 100), (-3.8f, 0) })
        {
            Game.main.boss.transform.position = new Vector2(0, y);
            Assert.Equal(loss, Loss(hp, () => Game.main.boss.EnemyDamege(100, 0)));
        }
    }

    [Theory]
    [InlineData(10000000, 2, 13, true)]
    [InlineData(16777216, 1, 13, true)]
    [InlineData(16777215, 1, 13, false)]
    [InlineData(99999999, 0, 13, false)]
    [InlineData(12, 0, 0, true)]
    [InlineData(11, 0, 0, false)]
    public void UpgradeNeedsEnoughMoney(int money, int keta, int row, bool on)
    {
        using Game game = Game.Main(Save($"\"Money\":{money},\"MoneyKeta\":{keta}"));
        string shown = game.Do("press Menu/Chara", "wait 0.1", $"show UpgradeList/{row}");
        // 16777216 at keta 1 exactly meets row 13's cost, one less does not, 10000000 at keta 2
        // exceeds it and 99999999 at keta 0 falls short. Row 0 costs 12.
        Assert.Contains(row == 13 ? "Cost: \"1億6777万216\"" : "Cost: \"12\"", shown);
        Assert.Contains(on ? "Buy: [button]" : "Buy: [button off]", shown);
        // Row 0 is the tap attack, and row n is players[n - 1].
        Player chara = row == 0 ? Game.main.tapAttack : Game.main.players[row - 1];
        int lv = chara.lv;
        game.Do($"press UpgradeList/{row}/Buy", $"press UpgradeList/{row}/Release");
        Assert.Equal(on ? lv + 1 : lv, chara.lv);
    }

    [Theory]
    [InlineData(0, 1, 1, 0)]
    [InlineData(1, 10, 10, 0)]
    [InlineData(2, 20, 10, 1)]
    [InlineData(3, 60, 10, 5)]
    public void GachaCostsAndDraws(int mode, int cost, int draws, int helpers)
    {
        using Game game = Game.Main(Save("\"Isi\":100"));
        int stones = Game.varBase.Isi;
        string shown = game.Do("press Menu/Item", $"press Items/Gacha{mode}", "wait 1.2", "show GachaResult");
        // Collects the image name after each ResultN line, in order.
        string[] images = Regex.Matches(shown, @"Result(\d): image (\S+)").Select(m => m.Groups[2].Value).ToArray();
        Assert.Equal(stones - cost, Game.varBase.Isi);
        Assert.Equal(draws, images.Length);
        // Helper draws come first as g0 to g6, and every other draw is the tap or a character
        // skill.
        Assert.All(images.Take(helpers), s => Assert.Matches("^g[0-6]$", s));
        Assert.All(images.Skip(helpers), s => Assert.Matches("^(Tap|p0_\\d+)$", s));
        Assert.Equal(helpers, Game.main.playerGatyas.Sum(g => g.lv));
        Assert.Equal(draws - helpers, Game.main.tapAttack.itemLv + Game.main.players.Sum(p => p.itemLv));
    }

    [Theory]
    [InlineData(47, 5, 0, 22, 45)]
    [InlineData(47, 12, 0, 30, 45)]
    [InlineData(47, 12, 50, 30, 50)]
    public void ResetGivesBonusAndStones(int level, int helper, int bonus, int stones, int newBonus)
    {
        using Game game = Game.Main(Save($"\"BossLevel\":{level},\"Gatya4Lv\":{helper},\"Bonus\":{bonus},\"Money\":5000"));
        int isi = Game.varBase.Isi;
        // Level 47 gives 22 stones with helper 4 at Lv 5 and 30 at Lv 12. A saved bonus of 0
        // becomes 45, while a saved 50 stays 50.
        Assert.Contains($"ResetStones: \"石+{stones}個\"", game.Do("press Menu/Option", "press OptionTabs/Reset", "show ResetWindow"));
        game.Do("press ResetWindow/Confirm");
        Assert.Equal((1, 0, newBonus, isi + stones), (Game.varBase.BossLevel, Game.varBase.money, Game.varBase.bonus, Game.varBase.Isi));
        var saved = game.Saved();
        Assert.Equal((newBonus, isi + stones, 1), (saved["Bonus"].GetInt32(), saved["Isi"].GetInt32(), saved["BossLevel"].GetInt32()));
    }

    [Theory]
    [InlineData(19, false, false)]
    [InlineData(20, false, true)]
    [InlineData(47, true, false)]
    public void ResetRefusedBelowLevel20OrInBossFight(int level, bool fight, bool on)
    {
        using Game game = Game.Main(Save($"\"BossLevel\":{level}"));
        if (fight)
            game.Do("press Hud/BossButton");
        string shown = game.Do("press Menu/Option", "press OptionTabs/Reset", "show ResetWindow");
        // Confirm is on from level 20, off below it and off during a boss fight, and a press on it
        // while off leaves the level as it was.
        Assert.Contains(on ? "Confirm: [button]" : "Confirm: [button off]", shown);
        game.Do("press ResetWindow/Confirm");
        Assert.Equal(on ? 1 : level, Game.varBase.BossLevel);
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 5)]
    public void DailyGiftOnceADayHasPassed(int daysAgo, int gift)
    {
        using Game game = Game.Main(Save($"\"Day\":\"{DateTime.Today.AddDays(-daysAgo)}\""));
        Assert.Equal(gift, Game.varBase.Isi);
        game.Do("pause", "resume");
        Assert.Equal(gift, Game.varBase.Isi);
        // The save's Day becomes today's date as text.
        Assert.Equal("" + DateTime.Today, game.Saved()["Day"].GetString());
    }

    [Theory]
    [InlineData(590, 0)]
    [InlineData(600, 20)]
    [InlineData(3 * 86400, 3600)]
    public void IdleRewardAfterTenMinutes(int seconds, int reward)
    {
        // Ticks are 100 ns, so seconds times 10^7. The long literal keeps three days,
        // 2,592,000,000,000 ticks, from overflowing int.
        long left = DateTime.Now.Ticks - seconds * 10000000L;
        using Game game = new Game(Save($"\"HoutiTime\":{left}"));
        string shown = game.Do("press Screen", "wait 1.1", "show IdleWindow");
        Assert.Equal(reward, Game.varBase.money);
        // Under ten minutes nothing is paid and the idle window never appears.
        if (reward == 0)
            Assert.Contains("no active object IdleWindow", shown);
        else
            Assert.Contains($"IdleMoney: \"{reward}\"", shown);
    }

    [Fact]
    public void HelperWithoutLevelsHasNoAttack()
    {
        // The tap attack's attack runs to 14 digits; a helper at Lv 0 must not carry its digit count.
        using Game game = Game.Main(Save("\"TapItemLv\":2000000000,\"Gatya0Lv\":10000"));
        // HelperList row 1 is Gatya1, which this save lacks, so it sits at Lv 0 and must show
        // attack 0.
        Assert.Contains("Effect: \"攻撃力 0\"", game.Do("press Menu/Speka", "press ShowHelpers", "wait 0.1", "show HelperList/1"));
    }

    [Theory]
    [InlineData(7, 37)]
    [InlineData(25, 41)]
    public void SkillDurationGrowsWithHelper5(int helper, int seconds)
    {
        using Game game = Game.Main(Save($"\"Gatya5Lv\":{helper}"));
        // Helper 5 at Lv 7 gives skill 1 37 seconds and at Lv 25 gives 41. skillTime[1] holds that
        // full count right after the press.
        string shown = game.Do("press Menu/Item", "press Items/Skill1", "show Hud");
        Assert.Equal(seconds, Game.varBase.skillTime[1]);
        Assert.Contains("SkillIcon1: image skill1", shown);
    }
}
