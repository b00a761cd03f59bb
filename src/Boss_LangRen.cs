/*
 * Sets up the 狼人 boss entry. Awake registers the static instance, hooks the Name and Dare buttons,
 * builds one BossItem from the fixed field values, and passes it with this GameObject to
 * BossContentLoad. Name passes the detail text to Boss_Item_Base; Dare passes the item and
 * Enum_Boss.狼人.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_LangRen : MonoBehaviour {
    public static Boss_LangRen instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_LangRen";
    string game_Name = "狼人";

    // 血量：1.5亿
    string property_Blood = "1,5000,0000";

    // 攻击：800
    string property_Attack = "800";

    // 防御：50
    string property_Defend = "50";

    // 速度：80
    string property_Speed = "80";
    #endregion

    // 狼人介绍
    string detail =
        "【狼人】一只狼受魔气感染而变成了狼人，速度"
        + "敏捷，虽然攻击力一般，但最好不要轻易招惹\n"
        + "【撕咬】造成攻击力*2.5点伤害，冷却3秒";

    void Awake() {

        instance = this;

        m_Transform = gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        dare_Button = m_Transform.Find("Dare").GetComponent<Button>();

        name_Button.onClick.AddListener(NameOnClick);
        dare_Button.onClick.AddListener(DareOnClick);

        // Field initializers have already run before Awake, so the constructor receives the values
        // declared above. The item must exist before the ReadBossItem call on the next statement
        // uses it.
        item_Boss = new BossItem(scene_Name, game_Name,
            property_Blood, property_Attack, property_Defend,
            property_Speed);

        BossContentLoad.instance.ReadBossItem(gameObject, item_Boss);
    }

    void NameOnClick() {
        Boss_Item_Base.NameOnClick(detail);
    }

    void DareOnClick() {
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.狼人);
    }


    #region ================ 外部访问

    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }
    #endregion
}
