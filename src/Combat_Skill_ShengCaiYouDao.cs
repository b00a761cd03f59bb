/*
 * Raises a battle award by 0.2% per skill rank and rounds it, or returns it unchanged at rank 0.
 * Rank 50 turns 1000 into 1100.
 */
using UnityEngine;

public class Combat_Skill_ShengCaiYouDao : MonoBehaviour
{
    public static Combat_Skill_ShengCaiYouDao instance;
    private void Awake()
    {
        instance = this;
    }
    public float SkillEffect(float award)
    {
        //生财有道
        if (Skill_ShengCaiYouDaoData.instance.Rank > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("生财有道");
            //计算需要加成的具体金额
            award += award * Skill_ShengCaiYouDaoData.instance.Rank * 0.002f;
            //关于小数点后数值的取舍，四舍五入为主。不做任何多余操作。
            award = Mathf.Round(award);
        }
        return award;
    }
}
