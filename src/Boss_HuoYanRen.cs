/*
 * Builds the 火焰人 boss entry. Awake publishes the static instance and wires the child Name and Dare
 * buttons. It then packs the fixed scene name, display name and four stat strings into one
 * BossItem, and hands that item with this GameObject to BossContentLoad. Name sends the detail
 * text to Boss_Item_Base; Dare sends the item with Enum_Boss.火焰人.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_HuoYanRen : MonoBehaviour {
    public static Boss_HuoYanRen instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_HuoYanRen";
    string game_Name = "火焰人";

    // 血量：7.5万亿
    string property_Blood = "7,5000,0000,0000";

    // 攻击：300万
    string property_Attack = "300,0000";

    // 防御：150
    string property_Defend = "150";

    // 速度：150
    string property_Speed = "150";
    #endregion

    // 火焰人介绍
    string detail =
        "【火焰人】由火焰组成的火焰人，千万别靠近它，"
        + "不然瞬间会被烤糊\n"
        + "【燃烧】战斗中每秒都会对英雄造成火焰"
        + "人攻击力点伤害\n"
        + "【火焰反噬】受到英雄攻击时火焰将会有概率"
        + "反噬对方，造成火焰人攻击力点伤害，英雄"
        + "速度越高反噬概率越低";

    void Awake() {

        instance = this;

        m_Transform = gameObject.GetComponent<Transform>();

        // Find returns null when no direct child has that name. The object therefore needs
        // children called Name and Dare that carry Button components, or this line throws.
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

    void DareOnClick() {
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.火焰人);
    }


    #region ================ 外部访问

    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }
    #endregion
}
