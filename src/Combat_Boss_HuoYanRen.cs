/*
 * Gives the fire boss a burn that hits the hero with Attack every second while its coroutine runs,
 * and a separate on-demand backlash. StopSkill ends the burn loop. The backlash's chance to land
 * falls as the hero's speed rises: 80%, 65%, 40% or 15% for speed up to 500, 650, 800 or 1000, and
 * no hit above 1000.
 */
using System;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//挑战的魔王技能，火焰人
public class Combat_Boss_HuoYanRen : MonoBehaviour
{
    public static Combat_Boss_HuoYanRen instance;

    private void Awake()
    {
        instance = this;
    }

    public void StartSkill()
    {
        StartCoroutine(Skill_1());
    }

    public void StopSkill()
    {
        StopAllCoroutines();
    }

    //燃烧
    IEnumerator Skill_1()
    {
        yield return new WaitForSeconds(1f);
        ShowCombatInfo.instance.ShowHeroDefend("燃烧",0);
        Combat_Hero.instance.Combat_Defend(BossData.instance.Attack);
        // Each tick starts a new coroutine instead of looping, and StopAllCoroutines ends the
        // chain.
        StartCoroutine(Skill_1());
    }

    //火焰反噬
    public void Skill_2()
    {
        ShowCombatInfo.instance.ShowHeroDefend("火焰反噬", 0);
        int num_Rate = UnityEngine.Random.Range(0, 100); //闪躲的数值,
        float hero_Speed= Hero_PropertyData.instance.Speed;

        // For example, speed 700 with a roll of 30 fails the first two speed limits and hits on
        // the 40% branch.
        if (hero_Speed <= 500 && num_Rate < 80)
        {
            Combat_Hero.instance.Combat_Defend(BossData.instance.Attack);
        }
        else if (hero_Speed <= 650 && num_Rate < 65)
        {
            Combat_Hero.instance.Combat_Defend(BossData.instance.Attack);
        }
        else if (hero_Speed <= 800 && num_Rate < 40)
        {
            Combat_Hero.instance.Combat_Defend(BossData.instance.Attack);
        }
        else if (hero_Speed <= 1000 && num_Rate < 15)
        {
            Combat_Hero.instance.Combat_Defend(BossData.instance.Attack);
        }
    }
}
