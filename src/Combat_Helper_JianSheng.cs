/*
 * Repeating helper attack on the boss, driven by Invoke every 100 / Speed seconds. On each tick
 * with rank above 0, the helper's attack is dealt once directly and once more through Skill_1, and
 * two rank-gated skills may add more. No coroutines are used, so StopAttack only cancels the
 * invokes.
 */
using UnityEngine;
using DG.Tweening;

public class Combat_Helper_JianSheng : MonoBehaviour
{
    public static Combat_Helper_JianSheng instance;
    private void Awake()
    {
        instance = this;
    }
    private void Skill_1()
    {
        ShowCombatInfo.instance.ShowHeroHelper("剑圣专精");
        Combat_Boss.instance.Combat_Defend(Helper_JianShengData.instance.Attack * 1);
    }
    private void Skill_2()
    {
        if (Helper_JianShengData.instance.Rank >= 30)
        {
            // Random.Range gives 0 to 99, so below 70 is a 70% chance.
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 70)
            {
                ShowCombatInfo.instance.ShowHeroHelper("御剑术");
                Combat_Boss.instance.Combat_Defend(Helper_JianShengData.instance.Attack * 2);
            }
        }
    }
    private void Skill_3()
    {
        if (Helper_JianShengData.instance.Rank >= 100)
        {
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 20)
            {
                ShowCombatInfo.instance.ShowHeroHelper("万剑归宗");
                // The int overload excludes 31, so the multiplier is 5 to 30: attack 100 deals
                // between 500 and 3,000.
                num_Rate = UnityEngine.Random.Range(5, 31);
                Combat_Boss.instance.Combat_Defend(Helper_JianShengData.instance.Attack * num_Rate);
            }
        }
    }
    void AttackBoss()
    {
        if (Helper_JianShengData.instance.Rank > 0)
        {
            Combat_Boss.instance.Combat_Defend(Helper_JianShengData.instance.Attack);

            Skill_1();
            Skill_2();
            Skill_3();
        }

        float time = 100f / Helper_JianShengData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StartAttack()
    {
        float time = 100f / Helper_JianShengData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StopAttack()
    {
        CancelInvoke();
    }
}
