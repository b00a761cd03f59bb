/*
 * Raises every helper's attack from its growth value when the 荣耀之剑 rank is above zero.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip_RongYaoZhiJian : MonoBehaviour{
    public static Combat_Equip_RongYaoZhiJian instance;
    
    void Awake(){
        instance=this;
    }
    
    //荣耀之剑
    public void EquipEffect(){
        if(Equip_RongYaoZhiJianData.instance.Rank>0){
            ShowCombatInfo.instance.ShowHeroHelper("荣耀之剑",0);
            // The multiplier is Rank×30 applied to each helper's Attack_Grow. Example: Rank 2 with
            // Attack_Grow 10 adds 600 to that helper's Attack.
            float attack=Equip_RongYaoZhiJianData.instance.Rank*30;
            Helper_JianShengData.instance.Attack+=Mathf.Round(Helper_JianShengData.instance.Attack_Grow*attack);
            Helper_YiShiData.instance.Attack+=Mathf.Round(Helper_YiShiData.instance.Attack_Grow*attack);
            Helper_CiKeData.instance.Attack+=Mathf.Round(Helper_CiKeData.instance.Attack_Grow*attack);
            Helper_YuanSuData.instance.Attack+=Mathf.Round(Helper_YuanSuData.instance.Attack_Grow*attack);
            Helper_HuanShuData.instance.Attack+=Mathf.Round(Helper_HuanShuData.instance.Attack_Grow*attack);
            Helper_GeDouData.instance.Attack+=Mathf.Round(Helper_GeDouData.instance.Attack_Grow*attack);
        }
    }
}
