/*
 * Tracks stacks for 剧毒之刃 and turns them into damage over time. EquipEffect adds one stack per
 * call. A coroutine started by StartEquip hits the boss every second for an amount scaled by rank
 * and stack count. StopEquip clears the stacks and ends the coroutine.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections;

public class Combat_Equip_JuDuZhiRen : MonoBehaviour{
    public static Combat_Equip_JuDuZhiRen instance;
    
    /// <summary>
    /// Stack count, increased in EquipEffect and reset only in StopEquip.
    /// </summary>
    float number;
    void Awake(){
        instance=this;
    }
    
    //剧毒之刃
    public void EquipEffect(){
        if(Equip_JuDuZhiRenData.instance.Rank>0){
            number+=1;
            
            string c_Number;
            // Below 1e8 the count is shown as a grouped integer, from there on in scientific form
            // with two decimals.
            if(number<1e8f){
                c_Number=number.ToString("N0");
            }else{
                c_Number=number.ToString("E2");
            }
            ShowCombatInfo.instance.ShowHeroHelper("剧毒之刃"+c_Number+"层",0);
        }
    }
    
    public void StartEquip(){
        StartCoroutine(NumberEffect());
    }
    public void StopEquip(){
        number=0;
        StopAllCoroutines();
    }
    
    IEnumerator NumberEffect(){
        yield return new WaitForSeconds(1);
        if(Equip_JuDuZhiRenData.instance.Rank>0){
            // Damage is Rank×stacks×10; Rank 2 with 5 stacks deals 100 each second.
            Combat_Boss.instance.Combat_Defend(Equip_JuDuZhiRenData.instance.Rank*number*10,100);
        }
        // Chains itself, so ticks continue until StopAllCoroutines in StopEquip.
        StartCoroutine(NumberEffect());
    }
}
