/*
 * Repeats a bite every 3 seconds that deals 2.5 times BossData.Attack to the hero. StartSkill
 * starts the loop and StopSkill stops it.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//挑战的魔王技能，狼人
public class Combat_Boss_LangRen : MonoBehaviour
{
    public static Combat_Boss_LangRen instance;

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

    //撕咬
    IEnumerator Skill_1()
    {
        yield return new WaitForSeconds(3f);
        ShowCombatInfo.instance.ShowHeroDefend("撕咬", 0);
        Combat_Hero.instance.Combat_Defend(BossData.instance.Attack*2.5f);
        StartCoroutine(Skill_1());
    }

}
