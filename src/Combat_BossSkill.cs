/*
 * Routes boss-specific behaviour by the boss name in BossData.instance.Game_Name. Incoming damage
 * can be reshaped by one boss's Skill_1, timed skills can be started, and every boss's timed
 * skills can be stopped. A fight switch triggers an extra skill for one boss. Names with no
 * matching branch fall through with no effect, or with damage returned unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Combat_BossSkill : MonoBehaviour {
    public static Combat_BossSkill instance;
    
    void Awake(){
        instance = this;
    }
    
    /// <summary>
    /// Only "漂浮幽灵", "小恶魔" and "心魔" alter damage here; any other name returns harm as given.
    /// </summary>
    public float Combat_Boss_Defend(float harm){
        string game=BossData.instance.Game_Name;
        
        if(game=="漂浮幽灵"){
            harm=Combat_Boss_PiaoFuYouLing.instance.Skill_1(harm);
        }else if(game=="小恶魔"){
            harm=Combat_Boss_XiaoEMo.instance.Skill_1(harm);
        }else if(game=="心魔"){
            harm=Combat_Boss_XinMo.instance.Skill_1(harm);
        }
        
        return harm;
    }//魔物技能反击
    
    /// <summary>
    /// Only the seven listed names start skills; other bosses rely on no timed skill here.
    /// </summary>
    public void Combat_Boss_Start(){
        string game=BossData.instance.Game_Name;
        
        if(game=="狼人"){
            Combat_Boss_LangRen.instance.StartSkill();
        }else if(game=="雪猿"){
            Combat_Boss_XueYuan.instance.StartSkill();
        }else if(game=="食人花"){
            Combat_Boss_ShiRenHua.instance.StartSkill();
        }else if(game=="树怪"){
            Combat_Boss_ShuGuai.instance.StartSkill();
        }else if(game=="火焰人"){
            Combat_Boss_HuoYanRen.instance.StartSkill();
        }else if(game=="魔巫师"){
            Combat_Boss_MoWuShi.instance.StartSkill();
        }else if(game=="心魔"){
            Combat_Boss_XinMo.instance.StartSkill();
        }
    }//开始技能调用
    
    /// <summary>
    /// Stops all seven skill components whatever boss is current, so each of their instances must
    /// exist in the scene.
    /// </summary>
    public void Combat_Boss_Stop(){
        Combat_Boss_LangRen.instance.StopSkill();
        Combat_Boss_XueYuan.instance.StopSkill();
        Combat_Boss_ShiRenHua.instance.StopSkill();
        Combat_Boss_ShuGuai.instance.StopSkill();
        Combat_Boss_HuoYanRen.instance.StopSkill();
        Combat_Boss_MoWuShi.instance.StopSkill();
        Combat_Boss_XinMo.instance.StopSkill();
    }//停止技能调用
    
    /// <summary>
    /// Only "火焰人" reacts to a fight switch, by running its Skill_2.
    /// </summary>
    public void Combat_Boss_Back(){
        string game=BossData.instance.Game_Name;
        
        if(game=="火焰人"){
            Combat_Boss_HuoYanRen.instance.Skill_2();
        }
    }//战斗切换
}
