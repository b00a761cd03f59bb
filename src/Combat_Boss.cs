/*
 * Runs the boss side of a challenge fight: a timed attack loop against the hero, and the damage
 * and healing path for the boss. Combat_StartAttack schedules StartAttack after 100/Speed seconds,
 * and StartAttack reschedules itself until Combat_StopAttack cancels it. Incoming hits are reduced
 * by defence, passed through the Combat_BossSkill hook, and then taken from health. Each hit pays
 * gold, and a killing blow calls Combat_Over. Health and stats live in the shared BossData
 * singleton.
 */
using System;
using DG.Tweening;
using UnityEngine;

//战斗的挑战部分
public class Combat_Boss : MonoBehaviour
{
    public static Combat_Boss instance;

    /// <summary>
    /// Other scripts reach this component through the static instance, so it is only valid after
    /// Awake has run.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }

    #region 自己的战斗逻辑
    //魔物开始攻击
    public void Combat_StartAttack()
    {
        // The delay shrinks as Speed grows. For example, Speed 50 gives a 2 second gap between
        // attacks.
        float time = 100 / BossData.instance.Speed;
        Invoke("StartAttack", time);
    }

    //魔物停止攻击
    public void Combat_StopAttack()
    {
        // This cancels every pending Invoke on this component, which includes the self-rescheduled
        // StartAttack.
        CancelInvoke();
    }
    #endregion

    #region 受伤时的方法
    //被攻击时调用
    public void Combat_Defend(float harm)
    {
        // A dead boss ignores further hits, so gold is not paid twice and Boss_Die is not called
        // twice.
        if (BossData.instance.Blood_Now == 0) return;
        harm = Combat_Defend_Info(harm);

        //技能的额外效果
        harm = Combat_BossSkill.instance.Combat_Boss_Defend(harm);

        Combat_Boss_BloodLoss(harm);

    }
    //被攻击时调用
    public void Combat_Defend(float harm,float num_Index)
    {
        if (BossData.instance.Blood_Now == 0) return;
        harm = Combat_Defend_Info(harm,num_Index);

        //技能的额外效果
        harm = Combat_BossSkill.instance.Combat_Boss_Defend(harm);

        Combat_Boss_BloodLoss(harm);

    }

    public void Combat_Boss_BloodAdd(float blood)
    {
        // Healing is rounded and clamped so that Blood_Now never goes above Blood_Max.
        blood = Mathf.Round(blood);
        ShowCombatInfo.instance.ShowHeroDefend("+", blood); //输出战斗提示
        if (BossData.instance.Blood_Now + blood >= BossData.instance.Blood_Max)
        {
            BossData.instance.Blood_Now = BossData.instance.Blood_Max;
        }
        else
        {
            BossData.instance.Blood_Now = BossData.instance.Blood_Now + blood;
        }

        BossData.instance.DataSave(false); //保存数据
    }

    //自己血量减少
    void Combat_Boss_BloodLoss(float blood)
    {
        blood = Mathf.Round(blood);
        ShowCombatInfo.instance.ShowBossDefend("-", blood); //输出战斗提示

        // On a killing blow, the gold comes from the remaining health rather than from the hit
        // size. The health is set to 0 before Boss_Die is called.
        if (blood >= BossData.instance.Blood_Now)
        {
            if (BossData.instance.Blood_Now != 0)
            {
                float gold = UnityEngine.Random.Range(0, BossData.instance.Blood_Now / 2);
                if (Mathf.Round(gold) < 1) gold = 1;
                GoldData.instance.DataChange(Mathf.Round(gold));
                BossData.instance.Blood_Now = 0;
                Combat_Over.instance.Boss_Die();
            }
        }
        else
        {
            // Gold is a random amount up to half the damage dealt. It is raised to 1 when it would
            // round to 0.
            float gold = UnityEngine.Random.Range(0, blood / 2);
            if (Mathf.Round(gold) < 1) gold = 1;
            GoldData.instance.DataChange(Mathf.Round(gold));
            BossData.instance.Blood_Now = BossData.instance.Blood_Now - blood;
        }
    }
    #endregion

    //开始攻击
    void StartAttack()
    {
        Debug.Log("魔物攻击英雄" + DateTime.Now);
        Combat_Hero.instance.Combat_Defend(BossData.instance.Attack);

        // Speed is read again on every attack, so a change to Speed affects the next gap.
        float time = 100 / BossData.instance.Speed;
        Invoke("StartAttack", time);
    }


    #region 数据计算
    float Combat_Defend_Info(float harm)
    {
        // Each full 500 of defence halves the damage, and the remainder cuts it linearly by
        // remainder/1000. For example, Defend 1200 and harm 1000 give 1000, then 500, then 250,
        // then ×0.8 = 200. Defence of exactly 500 is not above 500, so it gets the linear ×0.5
        // instead.
        int defend_Int = (int)BossData.instance.Defend;

        //每500防御减半
        if(defend_Int > 500)
        {
            int result = defend_Int / 500;
            defend_Int = defend_Int % 500;

            for(int i = 0;i < result;i++)
            {
                harm = harm * 0.5f;
            }
        }

        if(defend_Int != 0) harm = harm * ((1000 - Convert.ToSingle(defend_Int)) / 1000);
        // Damage never drops below 1, and whole values are returned.
        if (harm < 1) harm = 1;
        else harm = Mathf.Round(harm);

        return harm;
    }
    float Combat_Defend_Info(float harm,float num_Index)
    {
        int defend_Int = (int)BossData.instance.Defend;
        // For example, num_Index 30 keeps 70% of the defence, so Defend 1000 becomes 700. That
        // gives one halving and then ×0.8.
        num_Index = (100 - num_Index) / 100;

        defend_Int = (int)(defend_Int * num_Index);

        //每500防御减半
        if (defend_Int > 500)
        {
            int result = defend_Int / 500;
            defend_Int = defend_Int % 500;

            for (int i = 0; i < result; i++)
            {
                harm = harm * 0.5f;
            }
        }

        if (defend_Int != 0) harm = harm * ((1000 - Convert.ToSingle(defend_Int)) / 1000);
        if (harm < 1) harm = 1;
        else harm = Mathf.Round(harm);

        return harm;
    }
    #endregion

}
