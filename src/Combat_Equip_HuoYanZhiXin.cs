/*
 * Deals fixed bonus damage to the boss on each call when the 火焰之心 rank is above zero.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip_HuoYanZhiXin : MonoBehaviour{
    public static Combat_Equip_HuoYanZhiXin instance;
    
    void Awake(){
        instance=this;
    }
    
    //火焰之心
    public void EquipEffect(){
        if(Equip_HuoYanZhiXinData.instance.Rank>0){
            ShowCombatInfo.instance.ShowHeroHelper("火焰之心",0);
            // Rank×10000, so Rank 2 deals 20000, passed with a second argument of 20.
            float harm=Equip_HuoYanZhiXinData.instance.Rank*10000;
            Combat_Boss.instance.Combat_Defend(Mathf.Round(harm),20f);
        }
    }
}
