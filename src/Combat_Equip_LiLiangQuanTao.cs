/*
 * Adds hero attack based on the 力量拳套 rank when that rank is above zero.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip_LiLiangQuanTao : MonoBehaviour{
    public static Combat_Equip_LiLiangQuanTao instance;
    
    void Awake(){
        instance=this;
    }
    
    //力量拳套
    public void EquipEffect(){
        if(Equip_LiLiangQuanTaoData.instance.Rank>0){
            ShowCombatInfo.instance.ShowHeroHelper("力量拳套",0);
            // Rank × Hero_GrowData.Attack × 100. Example: Rank 1 with grow 5 adds 500, rounded.
            float attack=Equip_LiLiangQuanTaoData.instance.Rank*Hero_GrowData.instance.Attack*10*10;
            Hero_PropertyData.instance.Attack+=Mathf.Round(attack);
        }
    }
}
