/*
 * Reduces incoming damage for the 黄金甲 item when its rank is above zero.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip_HuangJinJia : MonoBehaviour{
    public static Combat_Equip_HuangJinJia instance;
    
    void Awake(){
        instance=this;
    }
    
    //黄金甲
    public float EquipEffect(float harm){
        if(Equip_HuangJinJiaData.instance.Rank>0){
            // 30% chance to subtract Rank×20. Example: Rank 3 and harm 100 give 40. The floor of 1
            // and rounding apply whether or not it triggers.
            int rand=Random.Range(0,100);
            if(rand<30){
                ShowCombatInfo.instance.ShowHeroHelper("黄金甲",0);
                harm=harm-(Equip_HuangJinJiaData.instance.Rank*20);
            }
        }
        if(harm<1){
            harm=1;
        }
        return Mathf.Round(harm);
    }
}
