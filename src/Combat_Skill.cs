/*
 * Groups the hero's skill effects by when they fire: stat bonuses, the start and stop of the
 * healing loop, effects on each attack, and the end-of-battle award bonus. Each call forwards to
 * that skill's own singleton, and Skill_Over returns the award after ShengCaiYouDao has adjusted
 * it.
 */
using UnityEngine;

public class Combat_Skill : MonoBehaviour
{
    public static Combat_Skill instance;
    private void Awake()
    {
        instance = this;
    }
    //作用域：英雄配属技能效果
    public void Skill_PropertyAdd()
    {
        //雷电淬体
        Combat_Skill_LeiDianCuiTi.instance.SkillEffect();
        //疾速
        Combat_Skill_JiSu.instance.SkillEffect();
    }
    //开启回春术回血
    public void Skill_Time()
    {
        Combat_Skill_HuiChunShu.instance.StartSkill();
    }
    //关闭回春术回血
    public void Skill_StopTime()
    {
        Combat_Skill_HuiChunShu.instance.StopSkill();
    }
    //攻击魔鬼时触发的技能效果
    public void Skill_Attack()
    {
        //嗜血一击
        Combat_Skill_ShiXueYiJi.instance.SkillEffect();
    }
    //战斗结束后触发的技能效果
    public float Skill_Over(float award)
    {
        //生财有道
        award = Combat_Skill_ShengCaiYouDao.instance.SkillEffect(award);

        return award;
    }
}
