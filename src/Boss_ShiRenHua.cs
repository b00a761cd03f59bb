/*
 * Sets up the 食人花 boss entry. Awake registers the static instance, hooks the Name and Dare
 * buttons, packs the fixed stats into a BossItem, and passes it with this GameObject to
 * BossContentLoad. Name sends the detail text to Boss_Item_Base; Dare sends the item and
 * Enum_Boss.食人花.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_ShiRenHua : MonoBehaviour {
    public static Boss_ShiRenHua instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_ShiRenHua";
    string game_Name = "食人花";

    // 血量：300亿
    string property_Blood = "300,0000,0000";

    // 攻击：6万
    string property_Attack = "6,0000";

    // 防御：80
    string property_Defend = "80";
    
    // 速度：65
    string property_Speed = "65";
    #endregion

    // 食人花介绍
    string detail =
        "【食人花】据说能够把整个人吞下去的食人花，从来没"
        + "人接触过，因为接触的人都已经被吞了\n"
        + "【吞噬】张开大口吞噬敌人，造成攻击力*10点伤害，"
        + "并恢复攻击力*10点血量，冷却5秒";

    void Awake() {

        instance = this;

        m_Transform = gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        dare_Button = m_Transform.Find("Dare").GetComponent<Button>();

        // Awake runs once per component instance, so each button gets exactly one handler here.
        // Adding the same listeners again elsewhere would make a single click call the handler
        // twice.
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
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.食人花);
    }


    #region ================ 外部访问

    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }
    #endregion
}
