/*
 * Runs a repeating helper attack on the boss with Invoke, rescheduling itself every 100 / Speed
 * seconds after StartAttack. On each tick, when the helper rank is above 0, it damages the boss
 * and tries three skills gated by rank and a random roll. The second skill lowers the boss's
 * attack for two seconds through a coroutine, which is why StopAttack cancels both invokes and
 * coroutines.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Combat_Helper_HuanShu : MonoBehaviour
{
    public static Combat_Helper_HuanShu instance;
    private void Awake()
    {
        instance = this;
    }
    private void Skill_1()
    {
        ShowCombatInfo.instance.ShowHeroHelper("幻术专精");
        Combat_Boss.instance.Combat_Defend(BossData.instance.Attack);
    }
    private void Skill_2()
    {
        if (Helper_HuanShuData.instance.Rank >= 30)
        {
            // The int overload of Random.Range excludes the upper bound and returns 0 to 99, so
            // num_Rate < 30 is a 30% chance.
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 30)
            {
                ShowCombatInfo.instance.ShowHeroHelper("幻象万千");
                StartCoroutine(Skill_2_Info());
            }
        }
    }
    IEnumerator Skill_2_Info()
    {
        float attack_Minus = Helper_HuanShuData.instance.Attack * 0.1f;

        //关于小数点后数值的取舍，四舍五入为主。不做任何多余操作。
        attack_Minus = Mathf.Round(attack_Minus);

        // The amount actually removed is recorded so that the restore adds back the same amount. A
        // helper attack of 87 gives a reduction of 9; a boss attack of 5 then drops to 1, stores
        // 4, and returns to 5 after two seconds.
        if (BossData.instance.Attack > attack_Minus + 1)
        {
            BossData.instance.Attack -= attack_Minus;
        }
        else
        {
            attack_Minus = BossData.instance.Attack - 1;
            BossData.instance.Attack = 1;
        }
        yield return new WaitForSeconds(2);

        BossData.instance.Attack += attack_Minus;
    }
    private void Skill_3()
    {
        if (Helper_HuanShuData.instance.Rank >= 100)
        {
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 5)
            {
                ShowCombatInfo.instance.ShowHeroHelper("破碎一梦");
                // One percent of the boss's current blood, with a floor of 1: 1,000,000 gives
                // 10,000.
                float harm = BossData.instance.Blood_Now * 0.01f;
                if (harm < 1)
                {
                    harm = 1;
                }

                harm = Mathf.Round(harm);

                Combat_Boss.instance.Combat_Defend(harm);
            }
        }
    }
    void AttackBoss()
    {
        if (Helper_HuanShuData.instance.Rank > 0)
        {
            Combat_Boss.instance.Combat_Defend(Helper_HuanShuData.instance.Attack);

            Skill_1();
            Skill_2();
            Skill_3();
        }

        // The next tick is scheduled whether or not the rank check passed, so the loop keeps
        // running at rank 0. Speed 50 gives a 2-second interval.
        float time = 100f / Helper_HuanShuData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StartAttack()
    {
        float time = 100f / Helper_HuanShuData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StopAttack()
    {
        CancelInvoke();

        StopAllCoroutines();
    }
}
