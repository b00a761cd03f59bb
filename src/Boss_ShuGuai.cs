/*
 * Sets up the 树怪 boss entry. Awake stores the static instance, wires the Name and Dare buttons,
 * builds a BossItem from the fixed fields, and hands it with this GameObject to BossContentLoad.
 * Name forwards the detail text; Dare forwards the item with Enum_Boss.树怪.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_ShuGuai : MonoBehaviour {
    public static Boss_ShuGuai instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_ShuGuai";
    string game_Name = "树怪";

    // 血量：5000亿
    string property_Blood = "5000,0000,0000";

    // 攻击：40万
    string property_Attack = "40,0000";

    // 防御：100
    string property_Defend = "100";

    // 速度：100
    string property_Speed = "100";
    #endregion

    // 树怪介绍
    string detail =
        "【树怪】不知道活了多少年的树木进化成了树怪"
        + "，生命力特别顽强\n"
        + "【生生不息】生命力强大的树怪每秒都会恢复"
        + "500,000点血量\n"
        + "【开枝散叶】树怪不断的生长，每秒增加1,000"
        + "点攻击力";

    void Awake() {

        instance = this;

        m_Transform = gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        dare_Button = m_Transform.Find("Dare").GetComponent<Button>();

        name_Button.onClick.AddListener(NameOnClick);
        dare_Button.onClick.AddListener(DareOnClick);

        // The stat strings keep their four-digit comma grouping and go into BossItem unchanged;
        // for example, "5000,0000,0000" means 5000亿. Nothing in this class converts them to
        // numbers.
        item_Boss = new BossItem(scene_Name, game_Name,
            property_Blood, property_Attack, property_Defend,
            property_Speed);

        BossContentLoad.instance.ReadBossItem(gameObject, item_Boss);
    }

    void NameOnClick() {
        Boss_Item_Base.NameOnClick(detail);
    }

    void DareOnClick() {
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.树怪);
    }


    #region ================ 外部访问

    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }
    #endregion
}
