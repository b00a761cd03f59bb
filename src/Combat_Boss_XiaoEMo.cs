/*
 * Acts as a damage filter for the small demon boss that cancels an incoming hit 10% of the time.
 */
using System;
using DG.Tweening;
using UnityEngine;

//挑战的魔王技能，小恶魔
public class Combat_Boss_XiaoEMo : MonoBehaviour
{
    public static Combat_Boss_XiaoEMo instance;

    private void Awake()
    {
        instance = this;
    }

    //飞行
    public float Skill_1(float harm)
    {
        int num_Rate = UnityEngine.Random.Range(0, 100); //闪躲的数值,

        // Rolls 0 to 9 out of 0 to 99 zero the damage.
        if (num_Rate < 10)
        {
            ShowCombatInfo.instance.ShowHeroDefend("飞行",0);
            harm = 0;
        }

        return harm;
    }

}
