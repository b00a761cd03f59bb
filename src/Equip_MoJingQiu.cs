/*
 * One relic entry: Awake prepares its data component, static reference, click handler and
 * EquipItem, and NameOnClick later shows the stored description.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Equip_MoJingQiu : MonoBehaviour
{
    public static Equip_MoJingQiu instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_MoJingQiu";
    private string game_Name = "魔晶球";

    /// <summary>
    /// The chances and multipliers are display text only; this class passes the string into
    /// EquipItem and computes none of them.
    /// </summary>
    private string info = "英雄攻击时有10%概率触发，触发后有40%概率恢复圣物等级*10,000点血量，40%概率对敌方造成圣物等级*1,000,000点伤害，20%损失圣物等级*10,000点血量";

    private string detail = "【魔晶球】据说魔巫师之所以强大全靠着它手上的魔晶球，这块魔晶球蕴含着强大的魔法之力，操控不好可能会伤到自己\n来源于【魔巫师】";

    void Awake()
    {
        this.gameObject.AddComponent<Equip_MoJingQiuData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);

        // EquipContentLoad.instance must already be assigned before this Awake, since the
        // following call dereferences it.
        item_Equip = new EquipItem(scene_Name,game_Name,info);

        //读本地存档，获取打开了的圣物，并标记为Get
        EquipContentLoad.instance.ReadEquipItem(this.gameObject, item_Equip);

    }


    void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }

}
