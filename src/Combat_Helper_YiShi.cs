/*
 * Repeating helper loop via Invoke that deals the helper's attack to the boss each tick, while its
 * three skills heal the hero instead of adding damage. Healing goes through
 * Combat_Hero.Combat_BloodAdd, which rounds the amount and caps it at the hero's maximum.
 */
using UnityEngine;
using DG.Tweening;

public class Combat_Helper_YiShi : MonoBehaviour
{
    public static Combat_Helper_YiShi instance;
    private void Awake()
    {
        instance = this;
    }
    private void Skill_1()
    {
        ShowCombatInfo.instance.ShowHeroHelper("医师专精");
        // The heal is 2% of attack on every tick. With attack 200 that is 4, the second skill adds
        // 20 and the third adds 100.
        Combat_Hero.instance.Combat_BloodAdd(Helper_YiShiData.instance.Attack * 0.02f);
    }
    private void Skill_2()
    {
        if (Helper_YiShiData.instance.Rank >= 30)
        {
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 70)
            {
                ShowCombatInfo.instance.ShowHeroHelper("治疗术");
                Combat_Hero.instance.Combat_BloodAdd(Helper_YiShiData.instance.Attack * 0.1f);
            }
        }
    }
    private void Skill_3()
    {
        if (Helper_YiShiData.instance.Rank >= 100)
        {
            int num_Rate = UnityEngine.Random.Range(0, 100);
            if (num_Rate < 20)
            {
                ShowCombatInfo.instance.ShowHeroHelper("起死回生");
                Combat_Hero.instance.Combat_BloodAdd(Helper_YiShiData.instance.Attack * 0.5f);
            }
        }
    }
    void AttackBoss()
    {
        if (Helper_YiShiData.instance.Rank > 0)
        {
            Combat_Boss.instance.Combat_Defend(Helper_YiShiData.instance.Attack);

            Skill_1();
            Skill_2();
            Skill_3();
        }

        // The next tick is scheduled even when rank is 0, so the loop only ends through
        // StopAttack.
        float time = 100f / Helper_YiShiData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StartAttack()
    {
        float time = 100f / Helper_YiShiData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StopAttack()
    {
        CancelInvoke();
    }
}
