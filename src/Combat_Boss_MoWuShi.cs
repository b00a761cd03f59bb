/*
 * Starts two 7 second loops, one healing the boss by 30,000,000 and one hitting the hero for 30
 * times Attack, and applies a shield once.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//挑战的魔王技能，魔物使
public class Combat_Boss_MoWuShi : MonoBehaviour
{
    public static Combat_Boss_MoWuShi instance;

    private void Awake()
    {
        instance = this;
    }

    public void StartSkill()
    {
        StartCoroutine(Skill_1());
        StartCoroutine(Skill_2());
        Skill_3();
    }

    public void StopSkill()
    {
        // This stops only the loops. The defence added by Skill_3 stays.
        StopAllCoroutines();
    }

    //魔物使-魔法复苏
    IEnumerator Skill_1()
    {
        yield return new WaitForSeconds(7f);
        ShowCombatInfo.instance.ShowHeroDefend("魔法复苏",0);
        Combat_Boss.instance.Combat_Boss_BloodAdd(30000000);
        StartCoroutine(Skill_1());
    }

    //魔物使-魔法爆炸
    IEnumerator Skill_2()
    {
        yield return new WaitForSeconds(7f);
        ShowCombatInfo.instance.ShowHeroDefend("魔法爆炸", 0);
        Combat_Hero.instance.Combat_Defend(BossData.instance.Attack*30);
        StartCoroutine(Skill_2());
    }

    //魔物使—魔法护盾
    void Skill_3()
    {
        ShowCombatInfo.instance.ShowHeroDefend("魔法护盾", 0);
        // The +200 goes straight into BossData, so each call to StartSkill stacks another 200
        // defence.
        BossData.instance.Defend += 200;
    }
}
