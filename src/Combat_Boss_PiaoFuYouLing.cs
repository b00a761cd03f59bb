/*
 * Acts as a damage filter for the floating ghost boss that wipes out an incoming hit 5% of the
 * time.
 */
using System;
using DG.Tweening;
using UnityEngine;

//挑战的魔王技能，飘浮幽灵
public class Combat_Boss_PiaoFuYouLing : MonoBehaviour
{
    public static Combat_Boss_PiaoFuYouLing instance;

    private void Awake()
    {
        instance = this;
    }

    //飘来飘去
    public float Skill_1(float harm)
    {
        int num_Rate = UnityEngine.Random.Range(0, 100); //闪躲的数值,

        // The integer roll is 0 to 99, so 5 of the 100 values zero the damage.
        if (num_Rate < 5)
        {
            ShowCombatInfo.instance.ShowHeroDefend("飘来飘去",0);
            harm = 0;
        }

        return harm;
    }

}
