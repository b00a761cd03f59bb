/*
 * Registers one relic entry in the relic list. On Awake it attaches its data component, wires the
 * child "Name" button to show a long description, and hands a new EquipItem to the save loader.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Equip_HuangJinJia : MonoBehaviour
{
    /// <summary>
    /// Reassigned on every Awake, so if several copies exist, the one that woke last is the one
    /// referenced.
    /// </summary>
    public static Equip_HuangJinJia instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_HuangJinJia";
    private string game_Name = "黄金甲";

    private string info = "英雄受到伤害时有30%概率抵挡圣物等级*20点伤害";

    private string detail = "【黄金甲】利用黄金打造的战甲，坚固耐用，可以抵挡一定伤害\n来源于【小恶魔】";

    void Awake()
    {
        this.gameObject.AddComponent<Equip_HuangJinJiaData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);

        item_Equip = new EquipItem(scene_Name,game_Name,info);

        //读本地存档，获取打开了的圣物，并标记为Get
        EquipContentLoad.instance.ReadEquipItem(this.gameObject, item_Equip);

    }


    void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }

}
