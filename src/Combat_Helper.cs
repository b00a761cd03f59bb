/*
 * Starts and stops all six helper attack loops as a group. On start it also begins the one helper
 * periodic skill, that of GeDou.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_Helper : MonoBehaviour{
    public static Combat_Helper instance;
    
    void Awake(){
        instance=this;
    }
    
    //开始
    public void StartAttack(){
        Combat_Helper_JianSheng.instance.StartAttack();
        Combat_Helper_YiShi.instance.StartAttack();
        Combat_Helper_CiKe.instance.StartAttack();
        Combat_Helper_YuanSu.instance.StartAttack();
        Combat_Helper_HuanShu.instance.StartAttack();
        Combat_Helper_GeDou.instance.StartAttack();
        StartSkill();
    }
    
    void StartSkill(){
        Combat_Helper_GeDou.instance.StartSkill();
    }
    
    //暂停
    public void StopAttack(){
        Combat_Helper_JianSheng.instance.StopAttack();
        Combat_Helper_YiShi.instance.StopAttack();
        Combat_Helper_CiKe.instance.StopAttack();
        Combat_Helper_YuanSu.instance.StopAttack();
        Combat_Helper_HuanShu.instance.StopAttack();
        Combat_Helper_GeDou.instance.StopAttack();
    }
}
