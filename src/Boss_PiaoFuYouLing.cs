/*
 * Sets up the 漂浮幽灵 boss entry. Awake stores the static instance, wires the Name and Dare buttons,
 * builds one BossItem from the fixed fields, and hands it with this GameObject to BossContentLoad.
 * Name forwards the detail text to Boss_Item_Base; Dare forwards the item and Enum_Boss.漂浮幽灵.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_PiaoFuYouLing : MonoBehaviour {
    public static Boss_PiaoFuYouLing instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_PiaoFuYouLing";
    string game_Name = "漂浮幽灵";

    // 血量：100万
    string property_Blood = "100,0000";

    // 攻击：1
    string property_Attack = "1";

    // 防御：0
    string property_Defend = "0";

    // 速度：1
    string property_Speed = "1";
    #endregion

    // 漂浮幽灵介绍
    string detail =
        "【漂浮幽灵】魔物当中最弱小的存在，没什么"
        + "攻击力，但飘来飘去的看起来有些吓人\n"
        + "【飘来飘去】漂浮幽灵总是飘来飘去的，使"
        + "攻击难以命中，受到攻击有5%概率闪避";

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

    void DareOnClick() {
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.漂浮幽灵);
    }


    #region ================ 外部访问

    /// <summary>
    /// Returns null until this component's Awake has run. Awake order across different objects is
    /// not fixed, so reading this from another component's Awake can see null.
    /// </summary>
    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }
    #endregion
}
