/*
 * Gives the "心魔" boss its behaviour. Skill_1 replaces any incoming damage with 1. Skill_2, run by
 * StartSkill, raises the boss's attack from the helpers' combined base attack. It then starts a
 * coroutine that every second may pick one of six random actions. StopSkill ends that loop along
 * with the combo chain it can trigger.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using UnityEngine.UI;

public class Combat_Boss_XinMo : MonoBehaviour {
    public static Combat_Boss_XinMo instance;
    
    void Awake(){
        instance = this;
    }
    
    public void StartSkill(){
        Skill_2();
    }//开始技能调用
    
    public void StopSkill(){
        StopAllCoroutines();
    }//停止技能调用
    
    /// <summary>
    /// The harm argument is ignored, so every hit routed here through Combat_Boss_Defend deals
    /// exactly 1.
    /// </summary>
    public float Skill_1(float harm){
        ShowCombatInfo.instance.ShowHeroDefend("无形",0);
        return 1;
    }//技能1
    
    /// <summary>
    /// Each call adds to BossData.Attack again rather than setting it.
    /// </summary>
    void Skill_2(){
        ShowCombatInfo.instance.ShowHeroDefend("魔由心生",0);
        float atk=Helper_JianShengData.instance.Attack_Base+Helper_CiKeData.instance.Attack_Base;
        atk+=Helper_YiShiData.instance.Attack_Base+Helper_YuanSuData.instance.Attack_Base;
        atk+=Helper_HuanShuData.instance.Attack_Base+Helper_GeDouData.instance.Attack_Base;
        // The sum of the six helpers' Attack_Base values is divided by 200 and rounded, with a
        // floor of 10000. Example: a sum of 1,000,000 gives 5000, raised to 10000, while 4,000,000
        // gives 20000.
        atk=Mathf.Round(atk/200);
        if(atk<10000){atk= 10000;}
        BossData.instance.Attack+=atk;
        StartCoroutine(Skill_2_Info());
    }
    
    IEnumerator Skill_2_Info(){
        yield return new WaitForSeconds(1);
        // A roll of 0..24 where 0 to 5 each pick one action (1 in 25 each) and 6 to 24 do nothing
        // this second.
        int rand=Random.Range(0,25);
        if(rand<1){
            ShowCombatInfo.instance.ShowHeroDefend("起死回生",0);
            Combat_Boss.instance.Combat_Boss_BloodAdd(500f);
        }else if(rand<2){
            ShowCombatInfo.instance.ShowHeroDefend("剑气化影",0);
            // An integer range of 1..5, so this hit is one to five times the boss attack.
            rand=Random.Range(1,6);
            Combat_Hero.instance.Combat_Defend(BossData.instance.Attack*rand);
        }else if(rand<3){
            ShowCombatInfo.instance.ShowHeroDefend("暗杀之道",0);
            Combat_Hero.instance.Combat_Defend(BossData.instance.Attack,100f);
        }else if(rand<4){
            ShowCombatInfo.instance.ShowHeroDefend("元素爆破",0);
            Combat_Hero.instance.Combat_Defend(BossData.instance.Attack*4);
        }else if(rand<5){
            ShowCombatInfo.instance.ShowHeroDefend("破碎一梦",0);
            Combat_Hero.instance.Combat_Defend(Hero_PropertyData.instance.Blood_Now*0.01f);
        }else if(rand<6){
            Skill_ZuHeQuan();
        }
        // Restarts itself, so the one-second loop runs until StopAllCoroutines in StopSkill.
        StartCoroutine(Skill_2_Info());
    }
    
    /// <summary>
    /// Deals five boss-attack hits, then has a 20% chance to recurse for five more. On average this
    /// gives 1.25 rounds per trigger.
    /// </summary>
    void Skill_ZuHeQuan(){
        int rand=Random.Range(0,100);
        ShowCombatInfo.instance.ShowHeroDefend("组合拳",0);
        for(int i=0;i<5;i++){
            Combat_Hero.instance.Combat_Defend(BossData.instance.Attack);
        }
        if(rand<20){
            Skill_ZuHeQuan();
        }
    }//组合拳
}
