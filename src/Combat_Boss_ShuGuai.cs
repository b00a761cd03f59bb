/*
 * Runs two one-second loops: one heals the boss by 500,000 and one permanently raises
 * BossData.Attack by 1000. Because of this, the fight grows harder until StopSkill ends both
 * loops.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//挑战的魔王技能，树怪
public class Combat_Boss_ShuGuai : MonoBehaviour
{
    public static Combat_Boss_ShuGuai instance;

    private void Awake()
    {
        instance = this;
    }

    public void StartSkill()
    {
        StartCoroutine(Skill_1());
        StartCoroutine(Skill_2());
    }

    public void StopSkill()
    {
        StopAllCoroutines();
    }

    //生生不息
    IEnumerator Skill_1()
    {
        yield return new WaitForSeconds(1f);
        ShowCombatInfo.instance.ShowHeroDefend("生生不息",0);
        Combat_Boss.instance.Combat_Boss_BloodAdd(500000);
        StartCoroutine(Skill_1());
    }

    //开枝散叶
    IEnumerator Skill_2()
    {
        yield return new WaitForSeconds(1f);
        ShowCombatInfo.instance.ShowHeroDefend("开枝散叶",0);
        // Attack is changed in shared data, so Combat_Boss's timed attack also uses the higher
        // value on its next hit.
        BossData.instance.Attack += 1000;
        StartCoroutine(Skill_2());
    }
}
