/*
 * Sets up one helper row at Awake. It attaches its data component, wires the Name and Upgrade
 * child buttons, and gives HelperContentLoad a HelperItem with its names and skill list. Clicks
 * are forwarded to the shared Helper_Item_Base handlers.
 */
using UnityEngine;
using UnityEngine.UI;

public class Helper_YiShi : MonoBehaviour
{
    public static Helper_YiShi instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button upgrade_Button;
    public HelperItem item_Helper;

    private string scene_Name = "Helper_YiShi";
    private string game_Name = "医师";
    private string skill = "【医师专精】【治疗术】【起死回生】";
    private string detail = "【医师专精】救死扶伤的医师虽然攻击和速度都较低，但每次攻击都会治疗英雄，为英雄恢复医师攻击力*0.02点血量\n【治疗术】30级习得，医师每次攻击有70%概率释放治疗术，为英雄恢复医师攻击力*0.1点血量\n【起死回生】100级习得，医师每次攻击有20%概率释放起死回生，为英雄恢复医师攻击力*0.5点血量";

    void Awake()
    {
        // Added first, so the data component is already on this GameObject when HelperContentLoad
        // reads the item at the end of Awake.
        gameObject.AddComponent<Helper_YiShiData>();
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
        // The 医师 member tells the shared upgrade routine which helper is being upgraded.
        Helper_Item_Base.UpgradeOnClick(Enum_Helper.医师);
    }

}
