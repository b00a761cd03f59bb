/*
 * Raises the hero's maximum blood from the 生命之石 rank and hero growth.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Equip_ShengMingZhiShi : MonoBehaviour{
    public static Combat_Equip_ShengMingZhiShi instance;
    
    void Awake(){
        instance=this;
    }
    
    //生命之石
    public void EquipEffect(){
        if(Equip_ShengMingZhiShiData.instance.Rank>0){
            ShowCombatInfo.instance.ShowHeroHelper("生命之石",0);
            // Rank × Hero_GrowData.Blood × 5000. Example: Rank 1 with Blood grow 3 adds 15000 to
            // Blood_Max.
            float blood=Equip_ShengMingZhiShiData.instance.Rank*Hero_GrowData.instance.Blood*100*50;
            Hero_PropertyData.instance.Blood_Max+=Mathf.Round(blood);
        }
    }
}
