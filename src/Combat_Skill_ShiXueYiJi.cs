/*
 * On each hero attack with the skill learned, a 30% roll costs the hero blood equal to the hero
 * rank. If the hero had more blood than that, it also deals boosted damage to the boss.
 */
using UnityEngine;

public class Combat_Skill_ShiXueYiJi : MonoBehaviour
{
    public static Combat_Skill_ShiXueYiJi instance;
    private void Awake()
    {
        instance = this;
    }
    public void SkillEffect()
    {
        //嗜血一击
        if (Skill_ShiXueYiJiData.instance.Rank > 0)
        {
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 30)
            {
                ShowCombatInfo.instance.ShowHeroHelper("嗜血一击");
                //判断英雄血量是否足以去掉对应的血量消耗
                if (Hero_PropertyData.instance.Blood_Now > Hero_PropertyData.instance.Rank * 1)
                {
                    //掉血
                    Combat_Hero_Player.instance.Combat_Hero_BloodLoss(Hero_PropertyData.instance.Rank * 1);
                    //对魔物造成大量伤害
                    float harm_Add = Hero_PropertyData.instance.Attack * Skill_ShiXueYiJiData.instance.Rank * 0.002f;
                    // Damage is hero attack plus 0.2% of it per skill rank, rounded: attack 500 at
                    // rank 100 deals 600.
                    Combat_Boss.instance.Combat_Defend(Mathf.Round(Hero_PropertyData.instance.Attack + harm_Add));
                }
                else
                {
                    //掉血
                    Combat_Hero_Player.instance.Combat_Hero_BloodLoss(Hero_PropertyData.instance.Rank * 1);
                }
            }
        }
    }
}
