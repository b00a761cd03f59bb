/*
 * Adds a share of each helper's base attack to its attack when the 心魔本源 rank is above zero. Unlike
 * the other bonus items, it shows no combat message.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip_XinMoBenYuan : MonoBehaviour{
    public static Combat_Equip_XinMoBenYuan instance;
    
    void Awake(){
        instance=this;
    }
    
    //心魔本源
    public void EquipEffect(){
        if(Equip_XinMoBenYuanData.instance.Rank>0){
            // Each rank adds 10% of Attack_Base. Example: Rank 5 adds 50%, so a base of 200 gives
            // +100.
            float attack=Equip_XinMoBenYuanData.instance.Rank*0.1f;
            Helper_JianShengData.instance.Attack+=Mathf.Round(Helper_JianShengData.instance.Attack_Base*attack);
            Helper_YiShiData.instance.Attack+=Mathf.Round(Helper_YiShiData.instance.Attack_Base*attack);
            Helper_CiKeData.instance.Attack+=Mathf.Round(Helper_CiKeData.instance.Attack_Base*attack);
            Helper_YuanSuData.instance.Attack+=Mathf.Round(Helper_YuanSuData.instance.Attack_Base*attack);
            Helper_HuanShuData.instance.Attack+=Mathf.Round(Helper_HuanShuData.instance.Attack_Base*attack);
            Helper_GeDouData.instance.Attack+=Mathf.Round(Helper_GeDouData.instance.Attack_Base*attack);
        }
    }
}
