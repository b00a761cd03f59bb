/*
 * Heals the hero once a second while started. The coroutine waits one second, heals by skill rank
 * × 50 plus hero rank × 5 when the skill rank is above 0, then starts a fresh copy of itself.
 * StopSkill ends every copy. Skill rank 2 and hero rank 10 heal 150 per second.
 */
using UnityEngine;
using System.Collections;

public class Combat_Skill_HuiChunShu : MonoBehaviour
{
    public static Combat_Skill_HuiChunShu instance;
    private void Awake()
    {
        instance = this;
    }
    public void StartSkill()
    {
        StartCoroutine(SkillEffect());
    }
    public void StopSkill()
    {
        StopAllCoroutines();
    }
    IEnumerator SkillEffect()
    {
        yield return new WaitForSeconds(1);

        if (Skill_HuiChunShuData.instance.Rank > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("回春术");
            float blood = Skill_HuiChunShuData.instance.Rank * 50 + Hero_PropertyData.instance.Rank *5;
            //关于小数点后数值的取舍，四舍五入为主。不做任何多余操作。
            blood = Mathf.Round(blood);
            Combat_Hero.instance.Combat_BloodAdd(blood);
        }

        StartCoroutine(SkillEffect());
    }
}
