/*
 * Holds a static reference to this component, set in Awake.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class CombatManage : MonoBehaviour{
    public static CombatManage instance;
    
    void Awake(){
        instance = this;
    }
}
