/*
 * Fans equipment hooks out to the individual equipment components. Stat bonuses are applied once
 * per fight setup, and a timer is started and stopped. On-attack effects fire per hero attack, and
 * incoming damage passes through the defensive pieces in sequence.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip : MonoBehaviour{
    public static Combat_Equip instance;
    
    void Awake(){
        instance=this;
    }
    
    //执行方法
    public void Equip_PropertyAdd(){
        Combat_Equip_LiLiangQuanTao.instance.EquipEffect();
        Combat_Equip_RongYaoZhiJian.instance.EquipEffect();
        Combat_Equip_ShengMingZhiShi.instance.EquipEffect();
        Combat_Equip_XinMoBenYuan.instance.EquipEffect();
    }
    
    /// <summary>
    /// Only 剧毒之刃 has a timed effect; Equip_StopTime also resets its stack count.
    /// </summary>
    public void Equip_Time(){
        Combat_Equip_JuDuZhiRen.instance.StartEquip();
    }
    public void Equip_StopTime(){
        Combat_Equip_JuDuZhiRen.instance.StopEquip();
    }
    
    public void Equip_Attack(){
        Combat_Equip_JuDuZhiRen.instance.EquipEffect();
        Combat_Equip_HuoYanZhiXin.instance.EquipEffect();
        Combat_Equip_MoJingQiu.instance.EquipEffect();
    }
    
    /// <summary>
    /// YouLingZhiLian runs first and HuangJinJia second. HuangJinJia clamps to at least 1 and
    /// rounds, so the returned damage is always a whole number of 1 or more.
    /// </summary>
    public float Equip_Defend(float harm){
        harm=Combat_Equip_YouLingZhiLian.instance.EquipEffect(harm);
        harm=Combat_Equip_HuangJinJia.instance.EquipEffect(harm);
        return harm;
    }
}
