/*
 * Entry point that other combat scripts call for the hero. It forwards attack start/stop and
 * healing to Combat_Hero_Player. For incoming damage it chains defense reduction, then
 * Combat_Equip's adjustment, then blood loss.
 */
using UnityEngine;

public class Combat_Hero : MonoBehaviour
{
    public static Combat_Hero instance;
    private void Awake()
    {
        instance = this;
    }
    public void StartAttack()
    {
        Combat_Hero_Player.instance.StartAttack();
    }
    public void StopAttack()
    {
        Combat_Hero_Player.instance.StopAttack();
    }
    //产生回血的效果
    public void Combat_BloodAdd(float blood)
    {
        Combat_Hero_Player.instance.Combat_Hero_BloodAdd(blood);
    }
    //让英雄受到攻击
    public void Combat_Defend(float harm)
    {
        //得到防御值消减后的伤害值
        harm = Combat_Hero_Player.instance.Combat_Defend(harm);
        //得到附加装备过后的伤害值
        harm = Combat_Equip.instance.Equip_Defend(harm);

        //开始让英雄流血
        Combat_Hero_Player.instance.Combat_Hero_BloodLoss(harm);
    }
    /// <summary>
    /// Same chain, except num_Index goes to the player's defense calculation, which ignores that
    /// percentage of the hero's defense.
    /// </summary>
    public void Combat_Defend(float harm, float num_Index)
    {
        //得到防御值消减后的伤害值
        harm = Combat_Hero_Player.instance.Combat_Defend(harm, num_Index);
        //得到附加装备过后的伤害值
        harm = Combat_Equip.instance.Equip_Defend(harm);

        //开始让英雄流血
        Combat_Hero_Player.instance.Combat_Hero_BloodLoss(harm);
    }
}
