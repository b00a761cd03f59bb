/*
 * Runs the GeDou helper. Its repeating attack can chain extra hits, and a 3-second coroutine fires
 * five-hit combos from rank 30. From rank 100 each attack raises both chain chances. The two rate
 * fields are shared between the attack path and the combo coroutine.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections;

public class Combat_Helper_GeDou : MonoBehaviour{
    public static Combat_Helper_GeDou instance;
    
    /// <summary>
    /// Percent chances for the 格斗专精 chain and the combo repeat; only Skill_3 changes them, to 80
    /// and 30.
    /// </summary>
    int skill_1_Rate=60;
    int skill_2_Rate=20;
    void Awake(){
        instance=this;
    }
    
    /// <summary>
    /// Recurses while each roll succeeds. At 60% this averages 1.5 extra hits per attack; at 80% it
    /// averages 4.
    /// </summary>
    void Skill_1(){
        int rand=Random.Range(0,100);
        if(rand<skill_1_Rate){
            ShowCombatInfo.instance.ShowHeroHelper("格斗专精",0f);
            Combat_Boss.instance.Combat_Defend(Helper_GeDouData.instance.Attack);
            Skill_1();
        }
    }//格斗专精
    
    /// <summary>
    /// Fires every 3 seconds, with the combo only from rank 30, and restarts itself until
    /// StopAttack.
    /// </summary>
    IEnumerator Skill_2(){
        yield return new WaitForSeconds(3);
        if(Helper_GeDouData.instance.Rank>=30){
            Skill_2_Info();
        }
        StartCoroutine(Skill_2());
    }
    /// <summary>
    /// Five hits per round, then a skill_2_Rate chance to repeat the whole round.
    /// </summary>
    void Skill_2_Info(){
        ShowCombatInfo.instance.ShowHeroHelper("组合拳",0f);
        int rand=Random.Range(0,100);
        for(int i=0;i<5;i++){
            Combat_Boss.instance.Combat_Defend(Helper_GeDouData.instance.Attack);
        }
        if(rand<skill_2_Rate){
            Skill_2_Info();
        }
    }//组合拳
    
    /// <summary>
    /// Runs on every attack from rank 100, so the message repeats while the rates stay at 80 and
    /// 30.
    /// </summary>
    void Skill_3(){
        if(Helper_GeDouData.instance.Rank>=100){
            ShowCombatInfo.instance.ShowHeroHelper("拳影",0f);
            skill_1_Rate=80;
            skill_2_Rate=30;
        }
    }//拳影
    
    public void StartSkill(){
        StartCoroutine(Skill_2());
    }
    
    void AttackBoss(){
        if(Helper_GeDouData.instance.Rank>0){
            Combat_Boss.instance.Combat_Defend(Helper_GeDouData.instance.Attack);
            Skill_1();
            Skill_3();
        }
        // The next attack is always scheduled, with an interval of 100/Speed seconds.
        float time=100/Helper_GeDouData.instance.Speed;
        Invoke("AttackBoss",time);
    }
    
    public void StartAttack(){
        float time=100/Helper_GeDouData.instance.Speed;
        Invoke("AttackBoss",time);
    }
    
    /// <summary>
    /// Stops the Invoke chain and the Skill_2 coroutine both.
    /// </summary>
    public void StopAttack(){
        CancelInvoke();
        StopAllCoroutines();
    }
}
