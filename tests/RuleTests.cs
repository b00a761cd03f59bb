/*
 * Checks the numeric rules behind combat, spending, growth, experience and rewards, mostly by
 * calling the game's singletons directly once the scene has started and then reading the display.
 * Tests start with StartBehindCheck, except the one on offline time, which uses Returning and
 * Start. Expected values are worked from the seeded data, so changing a constant in a formula
 * shifts the asserted numbers.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>
/// The rules the jobs rest on, each run in the scene as the start builds it.
/// </summary>
public class RuleTests
{
    [Fact]
    public void TheStoryIsToldOnceAndMarkedWhenItEnds()
    {
        Data();
        // The story is still running at 35.9 s, so its end marker is not yet written; by 36.2 s it
        // is.
        StartBehindCheck(35.9f);
        Assert.False(File.Exists(Path.Combine(Folder, "StartPlot.xml")));
        Engine.Step(0.3f);
        Assert.True(File.Exists(Path.Combine(Folder, "StartPlot.xml")));

        // With the marker saved, a restart shows no story window.
        StartBehindCheck(2f);
        Assert.Null(GameObject.Find("Canvas/UI_Plot(Clone)"));
        NoErrors();
    }

    [Fact]
    public void DefenceHalvesDamageForEachFull500AndCutsTheRest()
    {
        Data("BossData_Game_Name=狼人", "BossData_Defend=1200");
        StartBehindCheck(0.5f);

        // Both sides get defence 1200 so the same figures hold for the hero and the monster.
        Hero_PropertyData.instance.Defend = 1200;
        // The test expects two full 500s to halve 1000 twice to 250, and the remaining 200 of
        // defence to bring it down to 200.
        Assert.Equal(200f, Combat_Hero_Player.instance.Combat_Defend(1000));
        Assert.Equal(330f, Combat_Hero_Player.instance.Combat_Defend(1000, 30));
        // A 1-point hit still lands as 1.
        Assert.Equal(1f, Combat_Hero_Player.instance.Combat_Defend(1));

        Combat_Boss.instance.Combat_Defend(1000);
        Assert.Equal("999,800", Text("Boss/Blood/Number"));
        Combat_Boss.instance.Combat_Defend(1000, 30);
        // Both reductions land on the monster's blood: 1,000,000 − 200 − 330 = 999,470.
        Assert.Equal("999,470", Text("Boss/Blood/Number"));
        NoErrors();
    }

    [Fact]
    public void SkillsStopAtTheirCaps()
    {
        Data("CrystalData=1000", "Skill_ShengCaiYouDao=998", "Skill_ShiXueYiJi=12000");
        StartBehindCheck(0.5f);
        Click("Canvas/Menu/Skill");
        // A saved level of 12000 is shown capped at 10,000.
        Assert.Equal("10,000", Text("Skill_ShiXueYiJi/Rank/Number"));

        Click("SkillContent/UpgradeNum/Num_2");
        Click("Skill_ShengCaiYouDao/Upgrade");
        Assert.Equal("1,000", Text("Skill_ShengCaiYouDao/Rank/Number"));
        // The ten-level batch buys only the two levels left before the 1,000 cap, at 30 each:
        // 1,000 − 60 = 940.
        Assert.Equal("940", Text("Resource/Crystal/Number"));
        Click("Skill_ShiXueYiJi/Upgrade");
        Assert.Equal("940", Text("Resource/Crystal/Number"));
        // One cap message for the capped batch and one for the skill already at its cap, which
        // costs nothing.
        Assert.Equal(new[] { "技能等级已达上限", "技能等级已达上限" }, Floating());
        NoErrors();
    }

    [Fact]
    public void HighGrowthAsksForASecondClickAndRebuildsWithTheCaps()
    {
        Data("CrystalData=300", "Hero_Property_Rank=100",
            "Hero_Grow_Blood=8", "Hero_Grow_Attack=8", "Hero_Grow_Defend=8", "Hero_Grow_Speed=8");
        StartBehindCheck(0.5f);

        // At growth 8 the first click only asks for confirmation and costs nothing; the second
        // charges 100.
        Click("Grow/Switch");
        Assert.Equal(new[] { "当前成长较高，再次点击确认" }, Floating());
        Assert.Equal("300", Text("Resource/Crystal/Number"));
        Click("Grow/Switch");
        Assert.Equal("200", Text("Resource/Crystal/Number"));

        Hero_GrowData grow = Hero_GrowData.instance;
        Hero_PropertyData hero = Hero_PropertyData.instance;
        // At rank 100, defence and speed are capped at 500 and the excess turns into blood at ×100
        // and attack at ×10; for example defence growth 7 gives 700, so defence 500 and 200 × 100
        // = 20,000 extra blood.
        Assert.Equal(100 * grow.Blood * 100 + Math.Max(0, 100 * grow.Defend - 500) * 100, hero.Blood_Max);
        Assert.Equal(100 * grow.Attack * 10 + Math.Max(0, 100 * grow.Speed - 500) * 10, hero.Attack);
        Assert.Equal(Math.Min(500, 100 * grow.Defend), hero.Defend);
        Assert.Equal(Math.Min(500, 100 * grow.Speed), hero.Speed);
        NoErrors();
    }

    [Fact]
    public void SpendingIsRefusedBelowZero()
    {
        Data("GoldData=100", "CrystalData=5");
        StartBehindCheck(0.5f);

        // Spending past zero is refused and leaves the amount as it was, while spending exactly to
        // zero succeeds.
        Assert.False(GoldData.instance.DataChange(-101));
        Assert.Equal("100", Text("Resource/Gold/Number"));
        Assert.True(GoldData.instance.DataChange(-100));
        Assert.Equal("0", Text("Resource/Gold/Number"));
        Assert.False(CrystalData.instance.DataChange(-6));
        Assert.True(CrystalData.instance.DataChange(-5));
        Assert.Equal("0", Text("Resource/Crystal/Number"));
        // Each refusal floats its own message, in call order.
        Assert.Equal(new[] { "金币不足", "水晶不足" }, Floating());
        NoErrors();
    }

    [Fact]
    public void ExperienceCarriesOverSeveralRanks()
    {
        Data();
        StartBehindCheck(0.5f);

        // 35,000 exp clears 10,000 for rank 2 and 20,000 for rank 3, leaving 5,000 of the 30,000
        // needed next; attack rises 30 a rank to 90.
        Hero_PropertyData.instance.Hero_ExpAdd(35000);
        Assert.Equal("3", Text("Property/Info/Rank/Number"));
        Assert.Equal("5,000/30,000", Text("Property/Info/Exp/Number"));
        Assert.Equal("90", Text("Property/Info/Attack/Number"));
        NoErrors();
    }

    [Fact]
    public void TimeAwayIsCappedAtEightHoursAndCrystalsGrowWithRank()
    {
        // 600 minutes away at rank 30.
        Returning(600, "Hero_Property_Rank=30");
        Start(0.5f);

        Assert.Contains(Details(), d => d.Contains("您已离线<color=red>480</color>分钟"));
        // Only 480 minutes are paid, at five crystals a minute: 2,400.
        Assert.Equal("2,400", Text("Resource/Crystal/Number"));
        NoErrors();
    }

    [Fact]
    public void AKillPaysByTheMonstersBloodAndRaisesItsRelic()
    {
        Data("BossData_Game_Name=心魔", "BossData_Blood_Max=120000", "BossData_Blood_Now=1", "Skill_ShengCaiYouDao=50");
        StartBehindCheck(1.1f);

        string hint = Assert.Single(Hints());
        Assert.StartsWith("心魔已死亡", hint);
        Assert.Contains("圣物<color=red>【心魔本源】</color>", hint);
        // Half the blood, rolled between half and one and a half times, then 10% more for rank 50.
        float gold = float.Parse(Regex.Match(hint, "金币<color=red>([0-9,]+)<").Groups[1].Value);
        Assert.InRange(gold, 33000, 99000);
        // The gold counter ends one above the reported kill reward.
        Assert.Equal(gold + 1, Number("Resource/Gold/Number"));
        Assert.InRange(Number("Resource/Crystal/Number"), 50, 150);
        // The monster's relic goes from rank 0 to 1 on the kill.
        Assert.Equal(1f, Equip_XinMoBenYuanData.instance.Rank);
        Assert.Contains("生财有道", Harm());
        NoErrors();
    }

    [Fact]
    public void AMonsterDaredWhileTheFightWaitsIsFoughtAtTheRestart()
    {
        Data("BossData_Blood_Now=30");
        // The ghost has died by 1.1 s, so the dare below falls in the wait before the next
        // monster.
        StartBehindCheck(1.1f);
        Click("Canvas/Menu/Boss");
        Click("BossContent/In/Boss_LangRen/Dare");
        // The dare does not switch the fight at once while it waits.
        Assert.Equal("漂浮幽灵", Text("Canvas/BossBG/Boss"));

        // After the wait the dared monster comes back instead of the ghost.
        Engine.Step(1.5f);
        Assert.Equal("狼人", Text("Canvas/BossBG/Boss"));
        Assert.Equal("150,000,000", Text("Boss/Blood/Number"));
        NoErrors();
    }

    [Fact]
    public void MonsterSkillsSkillsAndRelicsAct()
    {
        Data("BossData_Game_Name=狼人", "BossData_Attack=100", "Hero_Property_Blood_Now=100",
            "Skill_JiSu=1", "Skill_HuiChunShu=2", "Equip_LiLiangQuanTao=1");
        StartBehindCheck(0.5f);

        // Speed 3 + 10, attack 30 + 1 * 3 * 100.
        Assert.Equal("13", Text("Property/Info/Speed/Number"));
        Assert.Equal("330", Text("Property/Info/Attack/Number"));
        // From 1.1 s, 2 * 50 + 1 * 5 healed a second; at 3.1 s the bite takes 250 less 0.3% first.
        Engine.Step(0.7f);
        Assert.Equal("205/300", Text("Property/Info/Blood/Number"));
        // 1.94 s more brings the clock to 3.14 s, just past the bite at 3.1 s.
        Engine.Step(1.94f);
        Assert.Equal("156/300", Text("Property/Info/Blood/Number"));
        Assert.Contains("撕咬", Harm());
        NoErrors();
    }
}
