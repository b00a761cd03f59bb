/*
 * Helper attack loop driven by Invoke that deals the helper's attack to the boss each tick, plus
 * 2.5 times that amount through Skill_1. At rank 30 a 70% roll starts a ten-second damage
 * coroutine, and at rank 100 a 20% roll deals 30 times attack. StopAttack cancels both the invoke
 * and any running coroutines.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Combat_Helper_YuanSu : MonoBehaviour
{
    public static Combat_Helper_YuanSu instance;
    private void Awake()
    {
        instance = this;
    }
    private void Skill_1()
    {
        ShowCombatInfo.instance.ShowHeroHelper("元素专精");
        Combat_Boss.instance.Combat_Defend(Helper_YuanSuData.instance.Attack * 2.5f);
    }
    private void Skill_2()
    {
        if (Helper_YuanSuData.instance.Rank >= 30)
        {
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 70)
            {
                ShowCombatInfo.instance.ShowHeroHelper("元素领域");
                StartCoroutine(Skill_2_Info());
            }
        }
    }
    IEnumerator Skill_2_Info()
    {
        // Ten hits one second apart, each dealing half the helper's attack as read at that moment.
        // Successful rolls on later ticks start more coroutines that run side by side.
        for (int i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(1);
            Combat_Boss.instance.Combat_Defend(Helper_YuanSuData.instance.Attack * 0.5f);
        }
    }
    private void Skill_3()
    {
        if (Helper_YuanSuData.instance.Rank >= 100)
        {
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 20)
            {
                ShowCombatInfo.instance.ShowHeroHelper("元素爆破");
                Combat_Boss.instance.Combat_Defend(Helper_YuanSuData.instance.Attack * 30);
            }
        }
    }
    void AttackBoss()
    {
        if (Helper_YuanSuData.instance.Rank > 0)
        {
            Combat_Boss.instance.Combat_Defend(Helper_YuanSuData.instance.Attack);

            Skill_1();
            Skill_2();
            Skill_3();
        }

        // The interval is 100 / Speed seconds: speed 200 gives 0.5 s.
        float time = 100f / Helper_YuanSuData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StartAttack()
    {
        float time = 100f / Helper_YuanSuData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StopAttack()
    {
        CancelInvoke();

        StopAllCoroutines();
    }
}
