/*
 * Sets up the 魔巫师 boss entry. Awake registers the static instance, subscribes the Name and Dare
 * buttons, wraps the fixed stats in a BossItem and gives it with this GameObject to
 * BossContentLoad. Name forwards the detail text; Dare forwards the item with Enum_Boss.魔巫师.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_MoWuShi : MonoBehaviour {
    public static Boss_MoWuShi instance;

    Transform m_Transform;
    Button name_Button, dare_Button;

    BossItem item_Boss;

    #region ================== Boss

    string scene_Name = "Boss_MoWuShi";
    string game_Name = "魔巫师";

    // 血量：100万亿
    string property_Blood = "100,0000,0000,0000";

    // 攻击：2500万
    string property_Attack = "2500,0000";

    // 防御：100
    string property_Defend = "100";

    // 速度：80
    string property_Speed = "80";
    #endregion

    // 魔巫师介绍
    string detail =
        "【魔巫师】拥有强大魔法能力的魔巫师，攻"
        + "击力较高，防御和速度较低\n"
        + "【魔法复苏】恢复自身30,000,000点血量，冷却7秒\n"
        + "【魔法爆炸】召唤魔法之力形成爆炸，造成攻击力*30点伤"
        + "害，冷却7秒\n"
        + "【魔法护盾】因防御力较低，魔巫师通常会召唤魔法护盾"
        + "防御自身，使自身防御提高200点";

    void Awake() {

        // The static field holds one object. If two copies of this component wake, the later Awake
        // overwrites the earlier reference.
        instance = this;

        m_Transform = gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        dare_Button = m_Transform.Find("Dare").GetComponent<Button>();

        name_Button.onClick.AddListener(NameOnClick);
        dare_Button.onClick.AddListener(DareOnClick);

        item_Boss = new BossItem(scene_Name, game_Name,
            property_Blood, property_Attack, property_Defend,
            property_Speed);

        // BossContentLoad.instance must be assigned before this Awake runs; otherwise this call
        // dereferences null and throws.
        BossContentLoad.instance.ReadBossItem(gameObject, item_Boss);
    }

    void NameOnClick() {
        Boss_Item_Base.NameOnClick(detail);
    }

    void DareOnClick() {
        Boss_Item_Base.DareOnClick(item_Boss, Enum_Boss.魔巫师);
    }


    #region ================ 外部访问

    public BossItem Item_Boss {
        get {
            return item_Boss;
        }

    }

    #endregion

}
