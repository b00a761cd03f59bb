/*
 * Starts combat shortly after the scene starts, resuming from any saved fight outcome. It also
 * gives Combat_Over the shared steps to reapply stat bonuses and to start every attack, skill and
 * equipment loop.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Start : MonoBehaviour{
    public static Combat_Start instance;
    
    void Awake(){
        instance=this;
    }
    
    void Start(){
        // Runs StartCombat 0.1 s after Start rather than immediately.
        Invoke("StartCombat",0.1f);
    }//开始战斗
    
    void StartCombat(){
        // Exact-zero checks: a saved boss at 0 blood goes through the boss-death restart, a hero
        // at 0 through the hero-death restart, without repaying rewards.
        if(BossData.instance.Blood_Now==0){
            StartCoroutine(Combat_Over.instance.Boss_Die_Info());
        }else if(Hero_PropertyData.instance.Blood_Now==0){
            StartCoroutine(Combat_Over.instance.Hero_Die_Info());
        }else{
            Combat_PropertyAdd();
            Combat_StartAttack_Skill_Equip();
            Dare_Boss.auto_Attack=true;
        }
    }//战斗开始
    
    /// <summary>
    /// Skill bonuses first, then equipment bonuses; each call adds onto the current values.
    /// </summary>
    public void Combat_PropertyAdd(){
        Combat_Skill.instance.Skill_PropertyAdd();
        Combat_Equip.instance.Equip_PropertyAdd();
    }//属性加成
    
    /// <summary>
    /// Starts hero, helpers, boss attacks, boss skills, the skill timer and the equipment timer, in
    /// the reverse of the stop order in Combat_Over.
    /// </summary>
    public void Combat_StartAttack_Skill_Equip(){
        Combat_Hero.instance.StartAttack();
        Combat_Helper.instance.StartAttack();
        
        Combat_Boss.instance.Combat_StartAttack();
        Combat_BossSkill.instance.Combat_Boss_Start();
        
        Combat_Skill.instance.Skill_Time();
        Combat_Equip.instance.Equip_Time();
    }//攻击开始
}
