/*
 * Drives the built game scene end to end: each test seeds saved values with Data or Returning,
 * starts the scene for a stretch of simulated seconds, then clicks, presses keys or steps the
 * clock through Engine and reads displayed texts back by path. Values are asserted in their
 * formatted form, with thousands separators or exponents, so a change of number format breaks many
 * tests at once. Tests that restart call Start again inside the same test to check what carries
 * over, and most end with NoErrors.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>
/// One test a job of ../shared/JOBS.md, run through the start as README runs it.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Menu order as shown on screen; each entry names both a "Canvas/Menu/&lt;tab&gt;" button and
    /// a "&lt;tab&gt;Content" panel, and the expected labels in HomeScreenBuilds follow this same
    /// order.
    /// </summary>
    static readonly string[] Tabs = { "Hero", "Helper", "Boss", "Skill", "Equip", "Gear" };

    /// <summary>
    /// Looked up again on every access, so after a second Start it finds the panel container of the
    /// rebuilt scene rather than a stale one.
    /// </summary>
    static Transform MenuContent
    {
        get { return GameObject.Find("Canvas/MenuContent").transform; }
    }

    [Fact]
    public void HomeScreenBuilds()
    {
        // No overrides, so every value checked below is a default of a fresh save.
        Data();
        Start(0.5f);

        Assert.Equal("0", Text("Canvas/Top/Resource/Gold/Number"));
        Assert.Equal("0", Text("Canvas/Top/Resource/Crystal/Number"));
        Assert.Null(GameObject.Find("Canvas/Top/VIP"));
        Assert.Equal("漂浮幽灵", Text("Canvas/BossBG/Boss"));
        Slider blood = GameObject.Find("Canvas/BossBG/Boss/Blood").GetComponent<Slider>();
        Assert.Equal(1000000f, blood.maxValue);
        Assert.Equal(1000000f, blood.value);
        // The slider holds the raw 1000000 while the label shows it grouped as 1,000,000.
        Assert.Equal("1,000,000", Text("Boss/Blood/Number"));
        Assert.Equal("攻击  1", Text("Boss/Attack"));
        Assert.Equal("防御  0", Text("Boss/Defend"));
        Assert.Equal("速度  1", Text("Boss/Speed"));
        Assert.Equal("1", Text("Property/Info/Rank/Number"));
        Assert.Equal("0/10,000", Text("Property/Info/Exp/Number"));
        Assert.Equal("300/300", Text("Property/Info/Blood/Number"));
        Assert.Equal("30", Text("Property/Info/Attack/Number"));
        Assert.Equal("3", Text("Grow/Info/Speed/Number"));
        // Child counts pin how many entries each list builds; adding or removing a mercenary,
        // monster, skill, relic or gear entry changes these numbers.
        Assert.Equal(6, MenuContent.Find("HelperContent/In").childCount);
        Assert.Equal(9, MenuContent.Find("BossContent/In").childCount);
        Assert.Equal(5, MenuContent.Find("SkillContent/In").childCount);
        Assert.Equal(9, MenuContent.Find("EquipContent/In").childCount);
        Assert.Equal(5, MenuContent.Find("GearContent/In").childCount);
        Assert.Equal("10,000", MenuContent.Find("HelperContent/In/Helper_GeDou/Cost/Number").GetComponent<Text>().text);
        // The monster list shows large blood in exponent form, while the fight display shows the
        // same 150,000,000 grouped, as DaringAMonsterSwitchesTheFight checks.
        Assert.Equal("1.50E+008", MenuContent.Find("BossContent/In/Boss_LangRen/Property/Blood/Number").GetComponent<Text>().text);
        Assert.Equal("回春术", MenuContent.Find("SkillContent/In/Skill_HuiChunShu/Name").GetComponent<Text>().text);
        Assert.Equal("0", MenuContent.Find("EquipContent/In/Equip_XinMoBenYuan/Rank/Number").GetComponent<Text>().text);
        Assert.Equal("饰品", MenuContent.Find("GearContent/In/Gear_Adorn/Name").GetComponent<Text>().text);
        Assert.Equal(new[] { "英雄", "佣兵", "魔物", "技能", "圣物", "装备" }, Tabs.Select(tab => Text("Canvas/Menu/" + tab)));
        // Only the first panel is open after the start; TabsOpenExactlyTheirPanel checks the
        // switching.
        Assert.True(MenuContent.Find("HeroContent").gameObject.activeSelf);
        Assert.False(MenuContent.Find("HelperContent").gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void FirstRunShowsTheIntroAndTypesTheStory()
    {
        Data();
        Start(1f);
        // The fresh save opens exactly one detail window, the combat intro.
        Assert.StartsWith("【战斗】", Assert.Single(Details()));

        Engine.Step(1.2f);
        int typed = Text("Canvas/UI_Plot(Clone)/Info").Length;
        // By 1 + 1.2 s of the clock about ten characters are typed; the range allows for frame
        // timing.
        Assert.InRange(typed, 9, 11);
        Engine.Step(1f);
        // One more second adds exactly ten characters, so the story types at ten a second.
        Assert.Equal(typed + 10, Text("Canvas/UI_Plot(Clone)/Info").Length);
        // The end-of-story marker is still absent this early; RuleTests checks when it appears.
        Assert.False(File.Exists(Path.Combine(Folder, "StartPlot.xml")));
        NoErrors();
    }

    [Fact]
    public void TabsOpenExactlyTheirPanel()
    {
        Data();
        Start();
        foreach (string tab in Tabs)
        {
            Click("Canvas/Menu/" + tab);
            foreach (string panel in Tabs)
            {
                // For every tab, its own panel must be the only active one, so a click also closes
                // the panel left open by the previous tab.
                Assert.Equal(panel == tab, MenuContent.Find(panel + "Content").gameObject.activeSelf);
            }
        }
    }

    [Fact]
    public void NameButtonsOpenTheirDetailAndAClickClosesIt()
    {
        Data();
        Start();
        // Closes the intro detail that a fresh save opens, so each name click below starts with no
        // detail shown.
        Click("Canvas/UI_Detail(Clone)");
        Assert.Empty(Details());

        var names = new[]
        {
            ("Hero", "Resource/Gold/Name", "【金币】"), ("Hero", "Resource/Crystal/Name", "【水晶】"),
            ("Hero", "Property/Name", "【等级】"), ("Hero", "Grow/Name", "【成长】"),
            ("Helper", "Helper_CiKe/Name", "【刺客专精】"), ("Boss", "Boss_XinMo/Name", "【心魔】"),
            ("Skill", "Skill_JiSu/Name", "【疾速】"), ("Equip", "Equip_MoJingQiu/Name", "【魔晶球】"),
        };
        foreach (var (tab, name, text) in names)
        {
            Click("Canvas/Menu/" + tab);
            // The bare relative path works only once its tab is open, which is why the tab is
            // clicked first.
            Click(name);
            // Each name button opens one detail whose text begins with the bracketed name.
            Assert.StartsWith(text, Assert.Single(Details()));
            Click("Canvas/UI_Detail(Clone)");
            Assert.Empty(Details());
        }
        NoErrors();
    }

    [Fact]
    public void CombatRunsByItself()
    {
        // One rank of the mercenary and a fast monster, so within 2.1 s both sides land hits and
        // the damage texts appear.
        Data("Helper_JianSheng=1", "BossData_Speed=100");
        Start(2.1f);

        // From 1 s the hero hits five times a second for 30 (the ghost dodges some); from 1.1 s
        // the swordsman hits once a second for 300, and his skill adds 300 more.
        Assert.InRange(1000000 - Number("Boss/Blood/Number"), 600 + 4 * 30, 600 + 6 * 30);
        // The monster attacks for 1 in the default data, so one hit leaves 299 of 300.
        Assert.Equal("299/300", Text("Property/Info/Blood/Number"));
        Assert.True(Number("Resource/Gold/Number") > 0);
        Assert.DoesNotMatch("^0/", Text("Property/Info/Exp/Number"));
        // Each Harm check looks for one kind of floating damage text: the hero's 30, the
        // mercenary's 300, the skill name and the monster's 1.
        Assert.Contains("-30", Harm());
        Assert.Contains("-300", Harm());
        Assert.Contains("剑圣专精", Harm());
        Assert.Contains("-1", Harm());
        NoErrors();
    }

    [Fact]
    public void ClickingTheMonsterHitsItOnce()
    {
        Data("BossData_Game_Name=狼人");
        Start(0.5f);
        // At 0.5 s combat has not begun, so the change comes from the click alone: one hero attack
        // of 30 takes 1,000,000 to 999,970.
        Click("Canvas/BossBG");
        Assert.Equal("999,970", Text("Boss/Blood/Number"));
        Click("Canvas/BossBG");
        // A second click straight after deals nothing more.
        Assert.Equal("999,970", Text("Boss/Blood/Number"));
        NoErrors();
    }

    [Fact]
    public void AKilledMonsterPaysAndComesBack()
    {
        // Thirty blood dies to the hero's first hit of 30 at 1 s.
        Data("BossData_Blood_Now=30");
        Start(1.1f);

        string hint = Assert.Single(Hints());
        Assert.StartsWith("漂浮幽灵已死亡\n击杀耗时", hint);
        Assert.Contains("圣物<color=red>【幽灵之链】</color>", hint);
        // The ghost's relic rises from rank 0 to 1 on the kill.
        Assert.Equal("1", MenuContent.Find("EquipContent/In/Equip_YouLingZhiLian/Rank/Number").GetComponent<Text>().text);
        Assert.True(Number("Resource/Crystal/Number") >= 1);
        // The dead monster stays at 0 during the pause before it returns.
        Assert.Equal("0", Text("Boss/Blood/Number"));

        Engine.Step(1.5f);
        Assert.Equal("漂浮幽灵", Text("Canvas/BossBG/Boss"));
        Assert.Equal("1,000,000", Text("Boss/Blood/Number"));
        // After the respawn the fight timer has restarted, so it reads under half a second.
        Assert.True(float.Parse(Combat_Time.instance.Num_Time) < 0.5f);
        NoErrors();
    }

    [Fact]
    public void AKilledHeroFacesTheGhostAtFullBlood()
    {
        // Attack 100000 at speed 100 kills the hero within 1.2 s.
        Data("BossData_Game_Name=狼人", "BossData_Attack=100000", "BossData_Speed=100");
        Start(1.2f);

        Assert.StartsWith("英雄已死亡", Assert.Single(Hints()));
        Assert.Equal("0/300", Text("Property/Info/Blood/Number"));
        Engine.Step(1.5f);
        // After the hero dies the fight returns to the ghost, not the monster that won, and the
        // hero's blood is full again.
        Assert.Equal("漂浮幽灵", Text("Canvas/BossBG/Boss"));
        Assert.Equal("300/300", Text("Property/Info/Blood/Number"));
        NoErrors();
    }

    [Fact]
    public void DaringAMonsterSwitchesTheFight()
    {
        Data();
        Start(0.5f);
        Click("Canvas/Menu/Boss");
        Click("BossContent/In/Boss_LangRen/Dare");

        Assert.Equal("狼人", Text("Canvas/BossBG/Boss"));
        Assert.Equal("150,000,000", Text("Boss/Blood/Number"));
        // Daring loads the chosen monster's full blood and attack into the fight display at once.
        Assert.Equal("攻击  800", Text("Boss/Attack"));
        NoErrors();
    }

    [Fact]
    public void HiringAndUpgradingAMercenaryCostsGold()
    {
        Data("GoldData=1000000");
        Start(0.5f);
        Click("Canvas/Menu/Helper");
        // Num_2 sets the batch size for later clicks; the comment below shows it buys ten ranks at
        // a time.
        Click("HelperContent/UpgradeNum/Num_2");

        // Rank 0 buys one rank for 10,000, whatever the step.
        Click("Helper_JianSheng/Upgrade");
        Assert.Equal("990,000", Text("Resource/Gold/Number"));
        Assert.Equal("1", Text("Helper_JianSheng/Rank/Number"));

        // Ranks 2 to 11 cost 10,000 to 100,000 each: 550,000.
        Click("Helper_JianSheng/Upgrade");
        Assert.Equal("440,000", Text("Resource/Gold/Number"));
        Assert.Equal("11", Text("Helper_JianSheng/Rank/Number"));
        // Attack grows by 300 a rank: 11 × 300 = 3,300.
        Assert.Equal("3,300", Text("Helper_JianSheng/Property/Attack/Number"));
        // Cost keeps rising by 10,000 a rank, so rank 12 costs 110,000.
        Assert.Equal("110,000", Text("Helper_JianSheng/Cost/Number"));

        // Ten more ranks would cost 110,000 to 200,000, 1,550,000 in all, above the 440,000 held;
        // the whole batch is refused and nothing is bought, unlike skills, which buy what they
        // can.
        Click("Helper_JianSheng/Upgrade");
        Assert.Contains("金币不足", Floating());
        Assert.Equal("440,000", Text("Resource/Gold/Number"));
        Assert.Equal("11", Text("Helper_JianSheng/Rank/Number"));
        NoErrors();
    }

    [Fact]
    public void LearningASkillCostsCrystals()
    {
        Data("CrystalData=100");
        Start(0.5f);
        Click("Canvas/Menu/Skill");
        Click("SkillContent/UpgradeNum/Num_2");

        // A batch of 5 at 30 crystals a level buys 3 and stops.
        Click("Skill_LeiDianCuiTi/Upgrade");
        // Three levels at 30 take 90 of the 100 crystals, leaving 10, and the fourth level is
        // refused with one message.
        Assert.Equal("10", Text("Resource/Crystal/Number"));
        Assert.Equal("3", Text("Skill_LeiDianCuiTi/Rank/Number"));
        Assert.Equal(new[] { "水晶不足" }, Floating());
        // The skill raises maximum blood while current blood stays at 300.
        Assert.Equal("300/15,400", MenuContent.Find("HeroContent/Property/Info/Blood/Number").GetComponent<Text>().text);
        NoErrors();
    }

    [Fact]
    public void RerollingGrowthCostsCrystalsAndRebuildsTheHero()
    {
        Data("CrystalData=250");
        Start(0.5f);
        // A reroll at ordinary growth needs no confirmation and takes 100 crystals: 250 to 150.
        Click("Grow/Switch");

        Assert.Equal("150", Text("Resource/Crystal/Number"));
        float attack = Number("Grow/Info/Attack/Number");
        Assert.InRange(attack, 1, 10);
        // At rank 1, attack is ten times the attack growth and defence equals the defence growth,
        // so the display must follow the rolled values.
        Assert.Equal((attack * 10).ToString("N0"), Text("Property/Info/Attack/Number"));
        Assert.Equal(Number("Grow/Info/Defend/Number").ToString(), Text("Property/Info/Defend/Number"));
        NoErrors();
    }

    [Fact]
    public void ExperienceRaisesTheHeroRank()
    {
        // Ten exp short of the 10,000 needed; the first hits by 1.1 s cross it.
        Data("Hero_Property_Exp_Now=9990");
        Start(1.1f);

        Assert.Equal("2", Text("Property/Info/Rank/Number"));
        // After rank 2 the need is 20,000, and attack doubles to 60 with the rank.
        Assert.Matches("^[0-9]+/20,000$", Text("Property/Info/Exp/Number"));
        Assert.Equal("60", Text("Property/Info/Attack/Number"));
        NoErrors();
    }

    [Fact]
    public void DamageNumbersCanBeTurnedOffForGood()
    {
        Data();
        Start(0.5f);
        Click("BossBG/ShowHarm");
        Engine.Step(1.5f);
        Assert.Empty(Harm());

        // A short restart only to read the toggle back: its off state must survive into the new
        // scene.
        Start(0.1f);
        Assert.False(GameObject.Find("BossBG/ShowHarm").GetComponent<Toggle>().isOn);
        NoErrors();
    }

    [Fact]
    public void ProgressIsKeptAcrossAStart()
    {
        Data("GoldData=20000", "CrystalData=300");
        Start(0.5f);
        Click("Grow/Switch");
        Click("Canvas/Menu/Helper");
        Click("Helper_YuanSu/Upgrade");
        Engine.Step(1.5f);
        string[] paths = { "Resource/Gold/Number", "Resource/Crystal/Number", "Boss/Blood/Number", "Helper_YuanSu/Rank/Number" };
        string[] before = paths.Select(Text).ToArray();
        string[] growth = { "Blood", "Attack", "Defend", "Speed" };
        // Growth is rolled, so the expected values are read from the saved prefs rather than
        // fixed.
        string[] rates = growth.Select(g => Pref("Hero_Grow_" + g)).ToArray();

        Start(0.5f);
        Assert.Equal(rates, growth.Select(g => Text("Grow/Info/" + g + "/Number")));
        Click("Canvas/Menu/Helper");
        // Gold, crystals, monster blood and mercenary rank must read exactly as before the
        // restart, including blood lost to 1.5 s of fighting.
        Assert.Equal(before, paths.Select(Text));
        NoErrors();
    }

    [Fact]
    public void TimeAwayIsPaidOnStartAndOnResume()
    {
        // Ten minutes away at rank 1 pay one crystal a minute.
        Returning(10);
        Start(0.5f);
        Assert.Contains(Details(), d => d.Contains("您已离线<color=red>10</color>分钟"));
        Assert.Equal("10", Text("Resource/Crystal/Number"));

        // The last time is pushed three minutes back before the pause and resume, so the resume
        // finds three minutes away and pays 10 + 3 = 13.
        PlayerPrefs.SetString("LastTime", DateTime.Now.AddMinutes(-3).ToString());
        Engine.Pause(true);
        Engine.Pause(false);
        Engine.Step(0.3f);
        Assert.Contains(Details(), d => d.Contains("您已离线<color=red>3</color>分钟"));
        Assert.Equal("13", Text("Resource/Crystal/Number"));
        NoErrors();
    }

    [Fact]
    public void TheBackKeyTwiceQuits()
    {
        Data();
        Start(0.5f);
        // The first press only warns; nothing quits yet.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal(new[] { "再按一次返回键可退出游戏" }, Floating());
        Assert.False(Engine.HasQuit);

        // After a second has passed, the next press quits.
        Engine.Step(1f);
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void ATamperedSaveQuits()
    {
        // These growth values make the save count as tampered, and a data warning opens besides
        // the combat intro.
        Data("Hero_Grow_Blood=11", "Hero_Grow_Attack=11", "Hero_Grow_Defend=11", "Hero_Grow_Speed=10");
        Start(0.5f);
        Assert.StartsWith("数据异常", Assert.Single(Details(), d => !d.StartsWith("【战斗】")));
        // The quit falls between 5.1 and 5.3 s of the clock.
        Engine.Step(4.6f);
        Assert.False(Engine.HasQuit);
        Engine.Step(0.2f);
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void AnExpiredVersionQuits()
    {
        Data();
        // The version warning appears between 4.9 and 5.1 s, and the quit between 9.9 and 10.1 s.
        Start(4.9f);
        Assert.DoesNotContain(Details(), d => d.StartsWith("检测到版本过旧"));
        Engine.Step(0.2f);
        Assert.Contains(Details(), d => d.StartsWith("检测到版本过旧"));
        Engine.Step(4.8f);
        Assert.False(Engine.HasQuit);
        Engine.Step(0.2f);
        Assert.True(Engine.HasQuit);
    }
}
