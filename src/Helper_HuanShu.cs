/*
 * Initialises one helper row at Awake. It attaches its data component, binds the Name and Upgrade
 * child buttons and passes a HelperItem with its names and skill list to HelperContentLoad. Name
 * and Upgrade clicks are delegated to Helper_Item_Base.
 */
using UnityEngine;
using UnityEngine.UI;

public class Helper_HuanShu : MonoBehaviour
{
    public static Helper_HuanShu instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button upgrade_Button;
    public HelperItem item_Helper;

    private string scene_Name = "Helper_HuanShu";
    private string game_Name = "幻术";
    private string skill = "【幻术专精】【幻象万千】【破碎一梦】";
    private string detail = "【幻术专精】喜欢钻研各种幻术的幻术师，每次攻击都会释放幻术使敌人自己攻击自己一次\n【幻象万千】30级习得，幻术每次攻击有30%概率释放幻象万千，使敌人眼中的英雄分化千万，分不清真身，使敌人攻击力下降幻术攻击力*0.1点，持续2秒，可多次触发，但持续时间独立计算\n【破碎一梦】100级习得，幻术每次攻击有5%概率释放破碎一梦，使敌人沉迷在梦中，在梦中破碎，对敌人造成当前血量的1%伤害";

    void Awake()
    {
        gameObject.AddComponent<Helper_HuanShuData>();
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        upgrade_Button = m_Transform.Find("Upgrade").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);
        upgrade_Button.onClick.AddListener(UpgradeOnClick);
        item_Helper = new HelperItem(scene_Name, game_Name, skill);
        // Runs last, once the buttons are bound and item_Helper exists, so HelperContentLoad gets
        // a fully built item.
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
    public void UpgradeOnClick()
    {
        // The method is public, so callers other than the Upgrade button can trigger it. Passing
        // 幻术 tells the shared routine which helper to upgrade.
        Helper_Item_Base.UpgradeOnClick(Enum_Helper.幻术);
    }
}
