/*
 * Builds one helper row when the object wakes. It adds its data component, connects the Name and
 * Upgrade child buttons, and passes HelperContentLoad a HelperItem built from its names and skill
 * list. Name and Upgrade clicks are handled by static methods on Helper_Item_Base.
 */
using UnityEngine;
using UnityEngine.UI;

public class Helper_YuanSu : MonoBehaviour
{
    public static Helper_YuanSu instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button upgrade_Button;
    /// <summary>
    /// Public, so other scripts can read this helper's HelperItem through the static instance.
    /// </summary>
    public HelperItem item_Helper;

    private string scene_Name = "Helper_YuanSu";
    private string game_Name = "元素";
    private string skill = "【元素专精】【元素领域】【元素爆破】";
    private string detail = "【元素专精】元素师掌控着世间各种元素法术，每次攻击都会释放元素弹对敌人造成元素攻击力*2.5点伤害\n【元素领域】30级习得，元素每次攻击有70%概率控制各种元素在自身周围形成领域，不断的对敌人造成伤害，每秒造成元素攻击力*0.5点伤害，持续10秒，可多次触发，但持续时间独立计算\n【元素爆破】100级习得，元素每次攻击有20%概率控制各种元素在敌人身上爆炸，造成元素攻击力*30点伤害";

    void Awake()
    {
        gameObject.AddComponent<Helper_YuanSuData>();
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        upgrade_Button = m_Transform.Find("Upgrade").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);
        upgrade_Button.onClick.AddListener(UpgradeOnClick);
        item_Helper = new HelperItem(scene_Name, game_Name, skill);
        // HelperContentLoad gets this GameObject along with the item, after both listeners are
        // already bound.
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
        // Passing 元素 lets the shared upgrade routine tell this helper apart from the others.
        Helper_Item_Base.UpgradeOnClick(Enum_Helper.元素);
    }
}
