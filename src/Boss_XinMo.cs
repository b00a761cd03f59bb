/*
 * Sets up the 心魔 boss entry. Awake stores the static instance, wires the Name and Dare buttons,
 * builds a BossItem from the fixed fields, and gives it with this GameObject to BossContentLoad.
 * Name forwards the detail text; Dare forwards the item and Enum_Boss.心魔.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_XinMo : MonoBehaviour {
    public static Boss_XinMo instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_XinMo";
    string game_Name = "心魔";

    // 血量：12万
    string property_Blood = "12,0000";

    // 攻击：1
    string property_Attack = "1";

    // 防御：0
    string property_Defend = "0";

    // 速度：200
    string property_Speed = "200";
    #endregion

    // 心魔介绍
    string detail =
        "【心魔】由佣兵心中的黑暗面融合了魔气"
        + "而形成的心魔，虽然无形但却异常强"
        + "大\n"

        + "【无形】心魔无形无质，普通的攻击很"
        + "难对其造成伤害，受到伤害时只会受到"
        + "1点伤害\n"

        + "【魔由心生】心魔由佣兵而生，佣兵等级"
        +"越高心魔越强大，并且心魔掌握着所有佣"
        +"兵的高级技能";
    void Awake() {

        instance = this;

        // Find searches only the direct children of this transform by name. A missing Name or Dare
        // child returns null, and the GetComponent call on it then throws.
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

    void DareOnClick() {
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.心魔);
    }


    #region ================ 外部访问

    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }
    #endregion
}
