/*
 * Sets up the 雪猿 boss entry. Awake registers the static instance, hooks the Name and Dare buttons,
 * packs the fixed stats into a BossItem, and passes it with this GameObject to BossContentLoad.
 * Name sends the detail text to Boss_Item_Base; Dare sends the item and Enum_Boss.雪猿.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_XueYuan : MonoBehaviour {
    public static Boss_XueYuan instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_XueYuan";
    string game_Name = "雪猿";

    // 血量：20亿
    string property_Blood = "20,0000,0000";

    // 攻击：7500
    string property_Attack = "7500";

    // 防御：65
    string property_Defend = "65";

    // 速度：50
    string property_Speed = "50";
    #endregion

    // 雪猿介绍
    string detail =
        "【雪猿】猿猴受魔气感染体毛变成了"
        + "白色，体型变得更加庞大，力量变得"
        + "更强了，但速度变得慢了些\n"
        + "【大力挥击】大力的挥动手臂，造"
        + "成攻击力*4点伤害，冷却4秒";

    void Awake() {

        instance = this;

        m_Transform = gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        dare_Button = m_Transform.Find("Dare").GetComponent<Button>();

        name_Button.onClick.AddListener(NameOnClick);
        dare_Button.onClick.AddListener(DareOnClick);

        item_Boss = new BossItem(scene_Name, game_Name,
            property_Blood, property_Attack, property_Defend,
            property_Speed);

        BossContentLoad.instance.ReadBossItem(gameObject, item_Boss);
    }

    void NameOnClick() {
        Boss_Item_Base.NameOnClick(detail);
    }

    /// <summary>
    /// Each entry class hard-codes its own Enum_Boss value here. A class copied for a new boss
    /// needs this argument changed as well as its fields.
    /// </summary>
    void DareOnClick() {
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.雪猿);
    }

    #region ================ 外部访问

    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }
    #endregion

}
