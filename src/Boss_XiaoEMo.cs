/*
 * Sets up the 小恶魔 boss entry. Awake registers the static instance, hooks the Name and Dare
 * buttons, wraps the fixed stats in one BossItem, and passes it with this GameObject to
 * BossContentLoad. Name sends the detail text to Boss_Item_Base; Dare sends the item and
 * Enum_Boss.小恶魔.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_XiaoEMo : MonoBehaviour {
    public static Boss_XiaoEMo instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_XiaoEMo";
    string game_Name = "小恶魔";

    // 血量：1200万
    string property_Blood = "1200,0000";

    // 攻击：100
    string property_Attack = "100";

    // 防御：30
    string property_Defend = "30";

    // 速度：35
    string property_Speed = "35";
    #endregion

    // 小恶魔介绍
    string detail =
        "【小恶魔】小恶魔手持利器，可以造成一定的伤害，"
        + "并且还有一双小翅膀，勉强可以飞一下，酷爱黄金，"
        +"来到大陆只为了收集黄金\n"
        + "【飞行】小恶魔每次受到攻击有10%概率挥动翅膀闪避"
        +"掉这次伤害";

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
    /// Passes the same item_Boss reference that Item_Boss returns, since BossItem is a class. A
    /// change the receiver makes through BossItem's setters is therefore visible here too.
    /// </summary>
    void DareOnClick() {
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.小恶魔);
    }


    #region ================ 外部访问

    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }
    #endregion
}
