/*
 * Creates one helper row on Awake. It adds its data component, hooks the Name and Upgrade child
 * buttons to their handlers, and hands a HelperItem from its names and skill list to
 * HelperContentLoad. Both handlers forward to static methods on Helper_Item_Base.
 */
using UnityEngine;
using UnityEngine.UI;

public class Helper_JianSheng : MonoBehaviour
{
    public static Helper_JianSheng instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button upgrade_Button;
    public HelperItem item_Helper;

    private string scene_Name = "Helper_JianSheng";
    private string game_Name = "剑圣";
    /// <summary>
    /// skill holds the short skill list that goes into HelperItem. The longer per-skill text in
    /// detail is only sent out when Name is clicked.
    /// </summary>
    private string skill = "【剑圣专精】【御剑术】【剑气化影】";
    private string detail = "【剑圣专精】剑圣一生都在钻研剑术，虽然攻击和速度比较平庸，但每次攻击都会释放剑气造成剑圣攻击力*1点伤害\n【御剑术】30级习得，剑圣每次攻击有70%概率释放御剑术，控制剑飞向敌人，造成剑圣攻击力*2点伤害\n【剑气化影】100级习得，剑圣每次攻击有20%概率释放剑气化影，使放出的剑气分化成多个剑影，具体剑影数量在5-30之间随机，造成剑圣攻击力*X点伤害";

    void Awake()
    {
        gameObject.AddComponent<Helper_JianShengData>();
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
        // The 剑圣 enum member identifies this row to the shared upgrade routine.
        Helper_Item_Base.UpgradeOnClick(Enum_Helper.剑圣);
    }
}
