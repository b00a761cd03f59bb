/*
 * Formats combat numbers and hands them to UISwitchManage as floating labels: white for the boss,
 * green for hero and helper gains, red for hero and helper damage. Nothing is shown while
 * ShowHarmManage.instance.ShowOrHide is false.
 */
using UnityEngine;

public class ShowCombatInfo : MonoBehaviour
{
    public static ShowCombatInfo instance;
    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// 显示boss造成伤害的数值
    /// </summary>
    public void ShowBossDefend(string str, float num)
    {
        if (ShowHarmManage.instance.ShowOrHide)
        {
            // Only a bare "+" or "-" gets the number appended; any other string is shown unchanged
            // and num is ignored.
            if (str == "+" || str == "-")
            {
                // Below 100000000, N0 rounds and groups digits, for example 12345.6 becomes
                // "+12,346". From 100000000 up, E2 is used, for example 250000000 becomes
                // "+2.50E+008".
                if (num < 100000000)
                {
                    str += num.ToString("N0");
                }
                else
                {
                    str += num.ToString("E2");
                }
            }

            UISwitchManage.instance.ShowCombat_HarmInfo(str, Color.white);
        }
    }
    /// <summary>
    /// 显示英雄和佣兵的增值数值
    /// </summary>
    public void ShowHeroHelper(string str,float num = 0)
    {
        if (ShowHarmManage.instance.ShowOrHide)
        {
            if (str == "+" || str == "-")
            {
                if (num < 100000000)
                {
                    str += num.ToString("N0");
                }
                else
                {
                    str += num.ToString("E2");
                }
            }

            UISwitchManage.instance.ShowCombat_HarmInfo(str, Color.green);
        }
    }
    /// <summary>
    /// 显示英雄和佣兵造成伤害的数值
    /// </summary>
    public void ShowHeroDefend(string str, float num)
    {
        if (ShowHarmManage.instance.ShowOrHide)
        {
            if (str == "+" || str == "-")
            {
                if (num < 100000000)
                {
                    str += num.ToString("N0");
                }
                else
                {
                    str += num.ToString("E2");
                }
            }

            // Same formatting as the other two methods; only the red colour differs.
            UISwitchManage.instance.ShowCombat_HarmInfo(str, Color.red);
        }
    }
}
