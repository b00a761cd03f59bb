/*
 * Static button handlers for a boss list entry: one shows the entry's detail text, the other
 * starts or selects a challenge.
 */
using UnityEngine;

public class Boss_Item_Base : MonoBehaviour {

    //解释按钮事件
    public static void NameOnClick(string detail)
    {
        UISwitchManage.instance.ShowDetail(detail);
    }

    //挑战按钮事件
    public static void DareOnClick(BossItem item, Enum_Boss enum_Boss)
    {
        // With auto attack on, the challenge is applied and the boss switched at once; otherwise
        // only the boss's enum name is stored.
        if (Dare_Boss.auto_Attack)
        {
            BossData.instance.DataDare(item);
            Combat_Over.instance.Boss_Switch();
        }
        else
        {
            BossData.instance.Game_Name = enum_Boss.ToString();
        }
    }
}
