/*
 * When the skill rank is above 0, raises the hero's maximum blood by hero rank × 100 plus skill
 * rank × 5000, and adds again on every call. Hero rank 10 and skill rank 2 add 11,000.
 */
using UnityEngine;

public class Combat_Skill_LeiDianCuiTi : MonoBehaviour
{
    public static Combat_Skill_LeiDianCuiTi instance;
    private void Awake()
    {
        instance = this;
    }
    //配属作用
    public void SkillEffect()
    {
        if (Skill_LeiDianCuiTiData.instance.Rank > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("雷电淬体");
            float blood = Hero_PropertyData.instance.Rank * 100 + Skill_LeiDianCuiTiData.instance.Rank * 5000;
            //关于小数点后数值的取舍，四舍五入为主。不做任何多余操作。
            blood = Mathf.Round(blood);
            Hero_PropertyData.instance.Blood_Max += blood;
        }
    }
}
