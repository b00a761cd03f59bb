/*
 * Creates the relic entry at wake time, linking its "Name" button to the detail view and giving
 * the save loader an EquipItem built from its three text fields.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Equip_RongYaoZhiJian : MonoBehaviour
{
    public static Equip_RongYaoZhiJian instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_RongYaoZhiJian";
    private string game_Name = "荣耀之剑";

    private string info = "增加所有佣兵对应攻击成长*30*圣物等级点攻击力";

    private string detail = "【荣耀之剑】传说中讨伐魔龙的勇士拿的第一把剑，有一定的攻击力，不过当勇士讨伐到食人花的时候这把剑被食人花一口吞了\n来源于【食人花】";

    void Awake()
    {
        this.gameObject.AddComponent<Equip_RongYaoZhiJianData>();

        instance = this;

        // GetComponent<Transform>() returns the same Transform as the transform property; it is
        // cached once for the Find below.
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
