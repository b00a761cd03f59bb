using UnityEngine;

/// <summary>
/// The home scene: the Canvas, then one object carrying every scene-level script. Canvas comes
/// first, since ShowPlot and HomeSceneLoad find it in their Awake.
/// </summary>
public class HomeScene
{
    public static readonly System.Type[] Scripts =
    {
        typeof(XMLManage), typeof(UISwitchManage), typeof(UIResourceLoadManage), typeof(HomeSceneLoad),
        typeof(TopUILoad), typeof(BossUILoad), typeof(MenuContentUILoad), typeof(MenuUILoad),
        typeof(HeroContentLoad), typeof(HelperContentLoad), typeof(BossContentLoad), typeof(SkillContentLoad),
        typeof(EquipContentLoad), typeof(GearContentLoad), typeof(ShowCombatInfo), typeof(ShowPlot),
        typeof(GameTimeData), typeof(GameQuit),
        typeof(Combat_Data), typeof(Combat_Start), typeof(Combat_Time), typeof(Combat_Over),
        typeof(Combat_Hero), typeof(Combat_Hero_Player), typeof(Combat_Boss), typeof(Combat_BossSkill),
        typeof(Combat_Boss_PiaoFuYouLing), typeof(Combat_Boss_XiaoEMo), typeof(Combat_Boss_LangRen),
        typeof(Combat_Boss_XueYuan), typeof(Combat_Boss_ShiRenHua), typeof(Combat_Boss_ShuGuai),
        typeof(Combat_Boss_HuoYanRen), typeof(Combat_Boss_MoWuShi), typeof(Combat_Boss_XinMo),
        typeof(Combat_Helper), typeof(Combat_Helper_JianSheng), typeof(Combat_Helper_YiShi), typeof(Combat_Helper_CiKe),
        typeof(Combat_Helper_YuanSu), typeof(Combat_Helper_HuanShu), typeof(Combat_Helper_GeDou),
        typeof(Combat_Skill), typeof(Combat_Skill_LeiDianCuiTi), typeof(Combat_Skill_JiSu), typeof(Combat_Skill_HuiChunShu),
        typeof(Combat_Skill_ShiXueYiJi), typeof(Combat_Skill_ShengCaiYouDao),
        typeof(Combat_Equip), typeof(Combat_Equip_YouLingZhiLian), typeof(Combat_Equip_HuangJinJia),
        typeof(Combat_Equip_JuDuZhiRen), typeof(Combat_Equip_LiLiangQuanTao), typeof(Combat_Equip_RongYaoZhiJian),
        typeof(Combat_Equip_ShengMingZhiShi), typeof(Combat_Equip_HuoYanZhiXin), typeof(Combat_Equip_MoJingQiu),
        typeof(Combat_Equip_XinMoBenYuan)
    };

    public static void Load()
    {
        new GameObject("Canvas").AddComponent<RectTransform>();

        GameObject scene = new GameObject("HomeScene");
        foreach (System.Type script in Scripts)
        {
            scene.AddComponent(script);
        }
    }
}
