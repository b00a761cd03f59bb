/*
 * Handles the end of a fight and the restart that follows. Hero death stops everything, switches
 * to the "漂浮幽灵" boss and restarts after 1.5 s. Boss death pays rewards, then restarts the same
 * boss after 1.5 s. A boss switch restarts at once. Each restart reloads data, reapplies bonuses,
 * refills hero blood, saves, restarts the attack loops and resets the fight timer.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Over : MonoBehaviour{
    public static Combat_Over instance;
    
    void Awake(){
        instance=this;
    }
    
    //英雄死亡
    public void Hero_Die(){
        // Stops every loop before the delay, so nothing deals damage while the hint shows.
        Combat_StopAttack_Skill_Equip();
        Dare_Boss.auto_Attack=false;
        StartCoroutine(Hero_Die_Info());
    }
    
    public IEnumerator Hero_Die_Info(){
        UISwitchManage.instance.ShowHint("英雄已死亡\n魔物将切换为漂浮幽灵\n稍后自动开始战斗");
        yield return new WaitForSeconds(1.5f);
        // DataDare is called before Combat_DataInit(true), whose Combat_BossInit then picks boss
        // data from BossData.Game_Name.
        BossData.instance.DataDare(Boss_PiaoFuYouLing.instance.Item_Boss);
        Combat_Data.instance.Combat_DataInit(true);
        Combat_Start.instance.Combat_PropertyAdd();
        // Refilled after Combat_PropertyAdd, so Blood_Max already includes the 生命之石 bonus.
        Hero_PropertyData.instance.Blood_Now=Hero_PropertyData.instance.Blood_Max;
        // Saved only after the refill, so the stored hero blood is full.
        Combat_Data.instance.Combat_DataSave();
        Dare_Boss.auto_Attack=true;
        Combat_Start.instance.Combat_StartAttack_Skill_Equip();
        Combat_Time.instance.Time_0();
    }//英雄重新生活
    
    //魔物切换
    public void Boss_Switch(){
        Combat_StopAttack_Skill_Equip();
        Hero_PropertyData.instance.Hero_ExpAdd(0);
        Combat_Data.instance.Combat_DataInit(true);
        Combat_Start.instance.Combat_PropertyAdd();
        Hero_PropertyData.instance.Blood_Now=Hero_PropertyData.instance.Blood_Max;
        Combat_Data.instance.Combat_DataSave();
        Combat_Start.instance.Combat_StartAttack_Skill_Equip();
        Combat_Time.instance.Time_0();
    }//战斗切换
    
    //魔物死亡
    public void Boss_Die(){
        Combat_StopAttack_Skill_Equip();
        Dare_Boss.auto_Attack=false;
        // Runs before the restart coroutine, so it reads BossData.Blood_Max and the fight time
        // before Time_0 resets the timer.
        Combat_Award();
        StartCoroutine(Boss_Die_Info());
    }
    
    public IEnumerator Boss_Die_Info(){
        yield return new WaitForSeconds(1.5f);
        Combat_Data.instance.Combat_DataInit(true);
        Combat_Start.instance.Combat_PropertyAdd();
        Hero_PropertyData.instance.Blood_Now=Hero_PropertyData.instance.Blood_Max;
        Combat_Data.instance.Combat_DataSave();
        Dare_Boss.auto_Attack=true;
        Combat_Start.instance.Combat_StartAttack_Skill_Equip();
        Combat_Time.instance.Time_0();
    }//重开相同魔物
    
    //战斗暂停
    void Combat_StopAttack_Skill_Equip(){
        Combat_Hero.instance.StopAttack();
        Combat_Helper.instance.StopAttack();
        
        Combat_Boss.instance.Combat_StopAttack();
        Combat_BossSkill.instance.Combat_Boss_Stop();
        
        Combat_Skill.instance.Skill_StopTime();
        Combat_Equip.instance.Equip_StopTime();
    }
    
    
    void Combat_Award(){
        string game=BossData.instance.Game_Name;
        
        // Gold is half and exp a fifth of the boss's Blood_Max, each then randomized by AwardCalc.
        // Example: Blood_Max 1000 gives base gold 500, paid as 250 to 750.
        float gold=Mathf.Round(BossData.instance.Blood_Max/2);
        float exp=Mathf.Round(BossData.instance.Blood_Max/5);
        float crystal=0;
        string equip="未获得";
        
        gold=AwardCalc(gold);
        exp=AwardCalc(exp);
        
        // Each boss gives its own crystal base and upgrades one item; an unmatched name gives 0
        // crystals and no item.
        if(game=="漂浮幽灵"){
            crystal=AwardCalc(1);
            equip="【幽灵之链】";
            Equip_YouLingZhiLianData.instance.DataUpgrade();
        }else if(game=="小恶魔"){
            crystal=AwardCalc(3);
            equip="【黄金甲】";
            Equip_HuangJinJiaData.instance.DataUpgrade();
        }else if(game=="狼人"){
            crystal=AwardCalc(6);
            equip="【剧毒之刃】";
            Equip_JuDuZhiRenData.instance.DataUpgrade();
        }else if(game=="雪猿"){
            crystal=AwardCalc(10);
            equip="【力量拳套】";
            Equip_LiLiangQuanTaoData.instance.DataUpgrade();
        }else if(game=="食人花"){
            crystal=AwardCalc(15);
            equip="【荣耀之剑】";
            Equip_RongYaoZhiJianData.instance.DataUpgrade();
        }else if(game=="树怪"){
            crystal=AwardCalc(21);
            equip="【生命之石】";
            Equip_ShengMingZhiShiData.instance.DataUpgrade();
        }else if(game=="火焰人"){
            crystal=AwardCalc(28);
            equip="【火焰之心】";
            Equip_HuoYanZhiXinData.instance.DataUpgrade();
        }else if(game=="魔巫师"){
            crystal=AwardCalc(36);
            equip="【魔晶球】";
            Equip_MoJingQiuData.instance.DataUpgrade();
        }else if(game=="心魔"){
            crystal=AwardCalc(100);
            equip="【心魔本源】";
            Equip_XinMoBenYuanData.instance.DataUpgrade();
        }
        
        // The gold adjustment from Combat_Skill is applied after randomizing, and the adjusted
        // amount is both paid and shown.
        gold=Combat_Skill.instance.Skill_Over(gold);
        GoldData.instance.DataChange(gold);
        Hero_PropertyData.instance.Hero_ExpAdd(exp);
        CrystalData.instance.DataChange(crystal);
        
        string c_Gold;
        string c_Exp;
        // Below 1e8 amounts are shown as grouped integers, from there on in scientific form with
        // two decimals.
        if(gold<1e8f){
            c_Gold=gold.ToString("N0");
        }else{
            c_Gold=gold.ToString("E2");
        }
        if(exp<1e8f){
            c_Exp=exp.ToString("N0");
        }else{
            c_Exp=exp.ToString("E2");
        }
        
        string text=game+"已死亡"
        +"\n击杀耗时<color=red>"+Combat_Time.instance.Num_Time+"</color>秒"
        +"\n获得奖励"
        +"\n金币<color=red>"+c_Gold+"</color>"
        +"\n经验<color=red>"+c_Exp+"</color>"
        +"\n水晶<color=red>"+crystal.ToString("N0")+"</color>个"
        +"\n圣物<color=red>"+equip+"</color>"
        +"\n稍后将重新开始挑战此魔物";
        
        UISwitchManage.instance.ShowHint(text);
    }//奖励计算
    /// <summary>
    /// Returns a random value from 0.5 to 1.5 times num, at least 1, rounded. Example: 10 gives 5
    /// to 15.
    /// </summary>
    float AwardCalc(float num){
        num=Random.Range(num*0.5f,num*1.5f);
        if(num<1){
            num=1;
        }
        return Mathf.Round(num);
    }//奖励结算
}
