/*
 * Runs the CiKe helper's repeating attack. Each attack hits the boss and shows the 刺客专精 message.
 * It adds 手里剑 from rank 30 and may add 暗杀之道 from rank 100. Attacks are chained with Invoke at an
 * interval from the helper's Speed, and CancelInvoke breaks the chain.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Helper_CiKe : MonoBehaviour{
    public static Combat_Helper_CiKe instance;
    
    void Awake(){
        instance=this;
    }
    
    /// <summary>
    /// Shows a message only; it deals no damage.
    /// </summary>
    void Skill_1(){
        ShowCombatInfo.instance.ShowHeroHelper("刺客专精",0f);
    }//刺客专精
    
    void Skill_2(){
        if(Helper_CiKeData.instance.Rank>=30){
            ShowCombatInfo.instance.ShowHeroHelper("手里剑",0f);
            Combat_Boss.instance.Combat_Defend(Helper_CiKeData.instance.Attack*1,30);
        }
    }//手里剑
    
    /// <summary>
    /// From rank 100, 25% chance per attack to deal five times the helper attack.
    /// </summary>
    void Skill_3(){
        if(Helper_CiKeData.instance.Rank>=100){
            int rand=Random.Range(0,100);
            if(rand<25){
                ShowCombatInfo.instance.ShowHeroHelper("暗杀之道",0f);
                Combat_Boss.instance.Combat_Defend(Helper_CiKeData.instance.Attack*5,100);
            }
        }
    }//暗杀之道
    
    /// <summary>
    /// Always schedules the next attack, so the loop keeps running even while rank is 0 and no
    /// damage is dealt.
    /// </summary>
    void AttackBoss(){
        if(Helper_CiKeData.instance.Rank>0){
            Combat_Boss.instance.Combat_Defend(Helper_CiKeData.instance.Attack,30);
            Skill_1();
            Skill_2();
            Skill_3();
        }
        // The interval is 100/Speed seconds; Speed 50 gives an attack every 2 seconds.
        float time=100/Helper_CiKeData.instance.Speed;
        Invoke("AttackBoss",time);
    }
    
    public void StartAttack(){
        float time=100/Helper_CiKeData.instance.Speed;
        Invoke("AttackBoss",time);
    }
    
    public void StopAttack(){
        CancelInvoke();
    }
}
