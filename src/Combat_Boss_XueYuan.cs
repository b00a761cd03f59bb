/*
 * Gives the "雪猿" boss one timed skill. After StartSkill, every 4 seconds it deals four times the
 * boss attack to the hero, until StopSkill stops the coroutine chain.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using UnityEngine.UI;

public class Combat_Boss_XueYuan : MonoBehaviour {
    public static Combat_Boss_XueYuan instance;
    
    void Awake(){
        instance = this;
    }
    
    public void StartSkill(){
        StartCoroutine(Skill_1());
    }//开始技能调用
    
    public void StopSkill(){
        StopAllCoroutines();
    }//停止技能调用
    
    //大力挥击
    IEnumerator Skill_1(){
        yield return new WaitForSeconds(4);
        ShowCombatInfo.instance.ShowHeroDefend("大力挥击",0);
        Combat_Hero.instance.Combat_Defend(BossData.instance.Attack*4);
        // Each run starts the next, so the 4-second cycle repeats indefinitely.
        StartCoroutine(Skill_1());
    }//技能1
}
