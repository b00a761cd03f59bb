/*
 * Reloads fight data and saves it between fights. Combat_DataInit rereads the hero and six helper
 * data sets. When asked, it also loads the boss stats for the current boss name via that boss's
 * Item_Boss. Combat_DataSave writes the hero data and the boss data. Callers in Combat_Over run
 * Combat_DataInit before applying skill and equipment bonuses, then save after refilling hero
 * blood.
 */
using UnityEngine;

public class Combat_Data : MonoBehaviour {
    public static Combat_Data instance;
    
    void Awake(){
        instance=this;
    }
    
    /// <summary>
    /// Both branches reread the same seven data sets; boss_Init true only adds the Combat_BossInit
    /// step after them.
    /// </summary>
    public void Combat_DataInit(bool boss_Init){
        if(boss_Init){
            Hero_PropertyData.instance.DataRead();
            Helper_JianShengData.instance.DataRead();
            Helper_YiShiData.instance.DataRead();
            Helper_CiKeData.instance.DataRead();
            Helper_YuanSuData.instance.DataRead();
            Helper_HuanShuData.instance.DataRead();
            Helper_GeDouData.instance.DataRead();
            Combat_BossInit();
        }else{
            Hero_PropertyData.instance.DataRead();
            Helper_JianShengData.instance.DataRead();
            Helper_YiShiData.instance.DataRead();
            Helper_CiKeData.instance.DataRead();
            Helper_YuanSuData.instance.DataRead();
            Helper_HuanShuData.instance.DataRead();
            Helper_GeDouData.instance.DataRead();
        }
    }//数据初始化
    
    /// <summary>
    /// The boss saves only its current blood.
    /// </summary>
    public void Combat_DataSave(){
        Hero_PropertyData.instance.DataSave();
        BossData.instance.DataSave(false);
    }//数据保存
    
    /// <summary>
    /// Chooses the Item_Boss to pass to BossData.DataDare from Game_Name; an unmatched name leaves
    /// BossData unchanged.
    /// </summary>
    void Combat_BossInit(){
        string game=BossData.instance.Game_Name;
        
        if(game=="漂浮幽灵"){
            BossData.instance.DataDare(Boss_PiaoFuYouLing.instance.Item_Boss);
        }else if(game=="小恶魔"){
            BossData.instance.DataDare(Boss_XiaoEMo.instance.Item_Boss);
        }else if(game=="狼人"){
            BossData.instance.DataDare(Boss_LangRen.instance.Item_Boss);
        }else if(game=="雪猿"){
            BossData.instance.DataDare(Boss_XueYuan.instance.Item_Boss);
        }else if(game=="食人花"){
            BossData.instance.DataDare(Boss_ShiRenHua.instance.Item_Boss);
        }else if(game=="树怪"){
            BossData.instance.DataDare(Boss_ShuGuai.instance.Item_Boss);
        }else if(game=="火焰人"){
            BossData.instance.DataDare(Boss_HuoYanRen.instance.Item_Boss);
        }else if(game=="魔巫师"){
            BossData.instance.DataDare(Boss_MoWuShi.instance.Item_Boss);
        }else if(game=="心魔"){
            BossData.instance.DataDare(Boss_XinMo.instance.Item_Boss);
        }
    }
}
