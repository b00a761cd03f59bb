/*
 * Static button handlers for a helper entry: one shows detail text, the other buys levels for one
 * of six helpers with gold. UpgradeOnClick reads the level count from Helper_UpgradeNum and the
 * chosen helper's rank, prices the purchase, and calls that helper's Data_Upgrade with the same
 * count only if GoldData accepts the deduction.
 */
using UnityEngine;

public class Helper_Item_Base : MonoBehaviour {

    //解释按钮事件
    public static void NameOnClick(string detail)
    {
        UISwitchManage.instance.ShowDetail(detail);
    }

    //升级按钮事件
    public static void UpgradeOnClick(Enum_Helper helperEnum)
    {
        int upNum = Helper_UpgradeNum.instance.Num;
        float helperRank = 0;
        float cost = 0;
        if(helperEnum == Enum_Helper.剑圣)
        {
            helperRank = Helper_JianShengData.instance.Rank;
        }
        else if(helperEnum == Enum_Helper.医师)
        {
            helperRank = Helper_YiShiData.instance.Rank;
        }
        else if(helperEnum == Enum_Helper.刺客)
        {
            helperRank = Helper_CiKeData.instance.Rank;
        }
        else if(helperEnum == Enum_Helper.元素)
        {
            helperRank = Helper_YuanSuData.instance.Rank;
        }
        else if(helperEnum == Enum_Helper.幻术)
        {
            helperRank = Helper_HuanShuData.instance.Rank;
        }
        else if(helperEnum == Enum_Helper.格斗)
        {
            helperRank = Helper_GeDouData.instance.Rank;
        }
        // A helper below rank 1 costs 10000 and gains exactly one level, whatever count was
        // selected.
        if (helperRank < 1)
        {
            cost = 10000;
            upNum = 1;
        }
        else
        {
            // This sums 10000 for each rank from the current one up to one below the target: ranks
            // r+1..r+n summed, times 10000, minus n × 10000. At rank 3 buying 2 levels: (4 + 5) ×
            // 2 / 2 × 10000 − 20000 = 70000, which is (3 + 4) × 10000.
            cost = (helperRank + 1 + helperRank + upNum) * upNum / 2 * 10000 - upNum * 10000;
        }
        // DataChange refuses the deduction and shows a notice when gold would go negative, and
        // then no level is added.
        if (GoldData.instance.DataChange(-(Mathf.Round(cost))))
        {
            if (helperEnum == Enum_Helper.剑圣)
            {
                Helper_JianShengData.instance.Data_Upgrade(upNum);
            }
            else if (helperEnum == Enum_Helper.医师)
            {
                Helper_YiShiData.instance.Data_Upgrade(upNum);
            }
            else if (helperEnum == Enum_Helper.刺客)
            {
                Helper_CiKeData.instance.Data_Upgrade(upNum);
            }
            else if (helperEnum == Enum_Helper.元素)
            {
                Helper_YuanSuData.instance.Data_Upgrade(upNum);    
            }
            else if (helperEnum == Enum_Helper.幻术)
            {
                Helper_HuanShuData.instance.Data_Upgrade(upNum);
            }
            else if (helperEnum == Enum_Helper.格斗)
            {
                Helper_GeDouData.instance.Data_Upgrade(upNum);
            }
        }
    }
}
