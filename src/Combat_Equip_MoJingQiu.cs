/*
 * Gives the 魔晶球 item a random on-attack effect when its rank is above zero. It may damage the
 * boss, heal the hero, or cost the hero blood.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip_MoJingQiu : MonoBehaviour{
    public static Combat_Equip_MoJingQiu instance;
    
    void Awake(){
        instance=this;
    }
    
    //魔晶球
    public void EquipEffect(){
        if(Equip_MoJingQiuData.instance.Rank>0){
            // 10% chance to trigger at all. A second roll then gives 40% boss damage
            // (Rank×1,000,000), 40% hero heal (Rank×10000), and 20% hero blood loss of the same
            // Rank×10000.
            int rand=Random.Range(0,100);
            if(rand<10){
                ShowCombatInfo.instance.ShowHeroHelper("魔晶球",0);
                rand=Random.Range(0,100);
                if(rand<40){
                    float harm=Equip_MoJingQiuData.instance.Rank*1000000;
                    Combat_Boss.instance.Combat_Defend(Mathf.Round(harm));
                }else if(rand<80){
                    float blood=Equip_MoJingQiuData.instance.Rank*10000;
                    Combat_Hero.instance.Combat_BloodAdd(Mathf.Round(blood));
                }else{
                    float blood=Equip_MoJingQiuData.instance.Rank*10000;
                    Combat_Hero_Player.instance.Combat_Hero_BloodLoss(Mathf.Round(blood));
                }
            }
        }
    }
}
