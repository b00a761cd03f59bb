/*
 * Sets up the top bar's resource panel. It attaches GoldData and CrystalData to its own object and
 * renames that object "Resource". It also makes the Gold and Crystal name buttons open their help
 * texts through UISwitchManage.
 */
using UnityEngine;
using UnityEngine.UI;

public class Top_Resource : MonoBehaviour
{
    public static Top_Resource instance;
    Transform m_Transform;
    Button gold_Button;
    Button crystal_Button;
    string scene_Name = "Resource";
    /// <summary>
    /// Help texts for gold and crystal. Each has a section for what the resource is, how it is
    /// gained and what it is spent on.
    /// </summary>
    string gold_Detail = "【金币】通用的货币\n【获得】消灭魔物获得，越强大的魔物掉落金币越多，魔物受到伤害时也可获得，具体数量有一定浮动\n【消耗】用于招募和升级佣兵";
    string crystal_Detail = "【水晶】珍惜的资源，拥有强大的能量\n【获得】消灭魔物时获得，数量与魔物有关，具体数量有一定浮动\n【消耗】拥有强大能量的水晶可以让英雄学会和升级各种技能";
    void Awake()
    {
        this.gameObject.AddComponent<GoldData>();
        this.gameObject.AddComponent<CrystalData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();
        gold_Button = m_Transform.Find("Gold/Name").GetComponent<Button>();
        crystal_Button = m_Transform.Find("Crystal/Name").GetComponent<Button>();
        gold_Button.onClick.AddListener(GoldOnClick);
        crystal_Button.onClick.AddListener(CrystalOnClick);

        InfoInit();
    }
    void GoldOnClick()
    {
        UISwitchManage.instance.ShowDetail(gold_Detail);
    }
    void CrystalOnClick()
    {
        UISwitchManage.instance.ShowDetail(crystal_Detail);
    }
    void InfoInit()
    {
        this.gameObject.name = scene_Name;
    }
}
