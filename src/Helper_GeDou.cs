/*
 * Prepares one helper row when it wakes. It adds its data component, connects the Name and Upgrade
 * child buttons, and gives HelperContentLoad a HelperItem made from its names and skill list.
 * Clicks are passed on to the static handlers in Helper_Item_Base.
 */
using UnityEngine;
using UnityEngine.UI;

public class Helper_GeDou : MonoBehaviour
{
    public static Helper_GeDou instance;

    private Transform m_Transform;

    /// <summary>
    /// Declared with no access modifier, which in C# makes it private like the other button field.
    /// </summary>
    Button name_Button;
    private Button upgrade_Button;
    public HelperItem item_Helper;

    private string scene_Name = "Helper_GeDou";
    private string game_Name = "格斗";
    private string skill = "【格斗专精】【组合拳】【拳影】";
    private string detail = "【格斗专精】精通体术的格斗，虽然攻击略低但每次攻击都有意想不到的收获，每次攻击有60%再次连击，可以多次触发\n【组合拳】30级习得，释放组合拳连续攻击十次，组合拳有20%概率连击，可以多次触发，冷却5秒\n【拳影】100级习得，普通攻击触发连击的概率提升至80%，组合拳触发连击的概率提升至30%";

    void Awake()
    {
        gameObject.AddComponent<Helper_GeDouData>();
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
        // The shared handler receives this helper's full detail text, so each row only supplies
        // its own string.
        Helper_Item_Base.NameOnClick(detail);
    }

    /// <summary>
    /// 升级按钮
    /// </summary>
    private void UpgradeOnClick()
    {
        Helper_Item_Base.UpgradeOnClick(Enum_Helper.格斗);
    }
}
