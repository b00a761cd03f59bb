/*
 * Sets up one helper row at Awake. It attaches its data component, binds the Name and Upgrade
 * child buttons and hands HelperContentLoad a HelperItem built from its names and skill list. Both
 * clicks forward to shared static methods on Helper_Item_Base.
 */
using UnityEngine;
using UnityEngine.UI;

public class Helper_CiKe : MonoBehaviour
{
    public static Helper_CiKe instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button upgrade_Button;
    /// <summary>
    /// Public, unlike the other fields, so other scripts can reach this helper's HelperItem through
    /// instance.
    /// </summary>
    public HelperItem item_Helper;

    private string scene_Name = "Helper_CiKe";
    private string game_Name = "刺客";
    private string skill = "【刺客专精】【手里剑】【暗杀之道】";
    private string detail = "【刺客专精】作为暗夜中的王者，刺客不但身手敏捷，还总是能轻易的找到敌人的弱点，攻击将会忽视30%防御力\n【手里剑】30级习得，因为刺客身手敏捷相应的攻击力略低，手里剑刚好可以弥补这一缺点，每次攻击都会伴随着手里剑来攻击敌人，手里剑造成刺客攻击力*1点伤害\n【暗杀之道】100级习得，精通于暗杀的刺客每次攻击有25%概率进行暗杀，忽视敌人所有防御力造成刺客攻击力*5点伤害";

    void Awake()
    {
        gameObject.AddComponent<Helper_CiKeData>();
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        upgrade_Button = m_Transform.Find("Upgrade").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);
        upgrade_Button.onClick.AddListener(UpgradeOnClick);
        item_Helper = new HelperItem(scene_Name, game_Name, skill);
        HelperContentLoad.instance.ReadHelperItem(gameObject, item_Helper);
    }

    /// <summary>
    /// 英雄点击事件
    /// </summary>
    private void NameOnClick()
    {
        Helper_Item_Base.NameOnClick(detail);
    }

    /// <summary>
    /// 升级按钮
    /// </summary>
    private void UpgradeOnClick()
    {
        // The enum member tells the shared upgrade routine which helper this row belongs to.
        Helper_Item_Base.UpgradeOnClick(Enum_Helper.刺客);
    }
}
