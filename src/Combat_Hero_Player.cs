/*
 * Applies healing and damage to the hero's blood in Hero_PropertyData, runs the hero's own attack
 * loop through Invoke, and turns raw damage into defense-reduced damage. Amounts are rounded
 * before use, blood is kept between 0 and the maximum, and reaching 0 calls Combat_Over.Hero_Die.
 */
using UnityEngine;

public class Combat_Hero_Player : MonoBehaviour
{
    public static Combat_Hero_Player instance;
    private void Awake()
    {
        instance = this;
    }
    //产生回血的效果
    public void Combat_Hero_BloodAdd(float blood)
    {
        //关于小数点后数值的取舍，四舍五入为主。不做任何多余操作。
        blood = Mathf.Round(blood);

        ShowCombatInfo.instance.ShowHeroHelper("+", blood);
        //处理玩家回血时超出血量总值的情况
        if (blood + Hero_PropertyData.instance.Blood_Now > Hero_PropertyData.instance.Blood_Max)
        {
            Hero_PropertyData.instance.Blood_Now = Hero_PropertyData.instance.Blood_Max;
        }
        else
        {
            Hero_PropertyData.instance.Blood_Now += blood;
        }
    }
    //英雄流血不止
    public void Combat_Hero_BloodLoss(float blood)
    {
        //关于小数点后数值的取舍，四舍五入为主。不做任何多余操作。
        blood = Mathf.Round(blood);

        ShowCombatInfo.instance.ShowHeroDefend("-", blood);

        // A lethal hit sets blood to 0 and reports death only if blood was not already 0. Later
        // hits on a dead hero change nothing and do not report death again.
        if (blood >= Hero_PropertyData.instance.Blood_Now)
        {
            if(Hero_PropertyData.instance.Blood_Now != 0)//防止因为血量为0，却依旧触发英雄死亡的方法。
            {
                Hero_PropertyData.instance.Blood_Now = 0;
                Combat_Over.instance.Hero_Die();
            }
        }
        else
        {
            Hero_PropertyData.instance.Blood_Now -= blood;
        }
    }
    public void StartAttack()
    {
        float time = 100f / Hero_PropertyData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    public void StopAttack()
    {
        CancelInvoke();
    }
    //攻击的同时，掉落经验值
    void AttackBoss()
    {
        Debug.Log("英雄攻击魔物");
        // Order of one attack: hero damage, attack-time skills, equipment effects, the boss's
        // counter, then experience. The next attack is scheduled last, at 100 / Speed seconds.
        Combat_Boss.instance.Combat_Defend(Hero_PropertyData.instance.Attack);

        Combat_Skill.instance.Skill_Attack();

        Combat_Equip.instance.Equip_Attack();

        Combat_BossSkill.instance.Combat_Boss_Back();

        // A random amount from 1 up to ten times the hero rank, plus 30, rounded before it is
        // added.
        float exp = UnityEngine.Random.Range(1, Hero_PropertyData.instance.Rank * 10) + 30;
        //得到四舍五入后的值
        exp = Mathf.Round(exp);
        Hero_PropertyData.instance.Hero_ExpAdd(exp);

        float time = 100f / Hero_PropertyData.instance.Speed;
        Invoke("AttackBoss", time);
    }
    //得到防御值消减后的伤害值
    public float Combat_Defend(float harm)
    {
        int num;

        int defend_Int = (int)Hero_PropertyData.instance.Defend;

        // Each full 500 of defense halves the damage, and the remainder r scales it by (1000 - r)
        // / 1000. Defense 1200 halves twice and keeps 80%, so 1000 damage becomes 200. Defense of
        // exactly 500 skips this block but still gives 50% through the remainder.
        if (defend_Int > 500)
        {
            num = defend_Int / 500;

            defend_Int %= 500;

            for (int i = 0; i < num; i++)
            {
                harm *= 0.5f;
            }
        }

        if (defend_Int != 0)
        {
            harm *= (1000 - defend_Int) / 1000f;
        }

        // Damage never goes below 1, so every hit costs at least 1 blood.
        if (harm < 1)
        {
            harm = 1;
        }
        else
        {
            //关于小数点后数值的取舍，四舍五入为主。不做任何多余操作。
            harm = Mathf.Round(harm);
        }

        return harm;
    }

    //得到防御值消减后的伤害值
    public float Combat_Defend(float harm,float num_Index)
    {
        int num;

        int defend_Int = (int)Hero_PropertyData.instance.Defend;

        // num_Index is the percentage of defense ignored. With 30, defense 1200 becomes 840, which
        // halves once and then scales by 0.66, so 1000 damage becomes 330.
        num_Index = (100 - num_Index) / 100;

        defend_Int = (int)(defend_Int * num_Index);

        if (defend_Int > 500)
        {
            num = defend_Int / 500;

            defend_Int %= 500;

            for (int i = 0; i < num; i++)
            {
                harm *= 0.5f;
            }
        }
        if (defend_Int != 0)
        {
            harm *= (1000-defend_Int) / 1000f;
        }
        if (harm < 1)
        {
            harm = 1;
        }
        else
        {
            //关于小数点后数值的取舍，四舍五入为主。不做任何多余操作。
            harm = Mathf.Round(harm);
        }

        return harm;
    }
}
