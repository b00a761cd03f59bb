/*
 * May cut an incoming hit to 1 for the 幽灵之链 item, with a chance that grows with its rank.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip_YouLingZhiLian : MonoBehaviour{
    public static Combat_Equip_YouLingZhiLian instance;
    
    void Awake(){
        instance=this;
    }
    
    //幽灵之链
    public float EquipEffect(float harm){
        if(Equip_YouLingZhiLianData.instance.Rank>0){
            // The chance is Rank×2 out of 100000, capped at 10000 (10%) from Rank 5000. Example:
            // Rank 100 gives 200/100000, or 0.2%.
            int rand=Random.Range(0,100000);
            int val=(int)Mathf.Round(Equip_YouLingZhiLianData.instance.Rank)*2;
            if(Equip_YouLingZhiLianData.instance.Rank>=5000){
                val=10000;
            }
            if(rand<val){
                ShowCombatInfo.instance.ShowHeroHelper("幽灵之链",0);
                harm=1;
            }
        }
        return Mathf.Round(harm);
    }
}
