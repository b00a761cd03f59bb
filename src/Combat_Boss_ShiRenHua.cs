/*
 * Every 5 seconds deals 10 times Attack to the hero and heals the boss by the same amount.
 * Combat_Boss_BloodAdd caps the heal at maximum health.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//挑战的魔王技能，食人花
public class Combat_Boss_ShiRenHua : MonoBehaviour
{
    public static Combat_Boss_ShiRenHua instance;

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

    //吞噬
    IEnumerator Skill_1()
    {
        yield return new WaitForSeconds(5f);
        ShowCombatInfo.instance.ShowHeroDefend("吞噬",0);
        Combat_Hero.instance.Combat_Defend(BossData.instance.Attack*10);
        Combat_Boss.instance.Combat_Boss_BloodAdd(BossData.instance.Attack*10);

        StartCoroutine(Skill_1());
    }

}
