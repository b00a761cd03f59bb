/*
 * Adds a speed bonus to the hero each time it is called, sized by the skill's rank tier.
 */
using UnityEngine;

public class Combat_Skill_JiSu : MonoBehaviour
{
    public static Combat_Skill_JiSu instance;
    private void Awake()
    {
        instance = this;
    }
    //配属作用
    public void SkillEffect()
    {
        if (Skill_JiSuData.instance.Rank > 0)
        {
            ShowCombatInfo.instance.ShowHeroHelper("疾速");
            // Tiers are checked from the lowest up, and the first match returns: rank 5 adds 10,
            // rank 50 adds 100, rank 500 adds 250, up to 750 for ranks below 1,000,000. A rank of
            // 1,000,000 or more shows the label but adds nothing.
            if (Skill_JiSuData.instance.Rank < 10)
            {
                Hero_PropertyData.instance.Speed += 10;
                return;
            }
            if (Skill_JiSuData.instance.Rank < 100)
            {
                Hero_PropertyData.instance.Speed += 100;
                return;
            }
            if (Skill_JiSuData.instance.Rank < 1000)
            {
                Hero_PropertyData.instance.Speed += 250;
                return;
            }
            if (Skill_JiSuData.instance.Rank < 10000)
            {
                Hero_PropertyData.instance.Speed += 400;
                return;
            }
            if (Skill_JiSuData.instance.Rank < 100000)
            {
                Hero_PropertyData.instance.Speed += 550;
                return;
            }
            if (Skill_JiSuData.instance.Rank < 1000000)
            {
                Hero_PropertyData.instance.Speed += 750;
                return;
            }
        }      
    }
}
