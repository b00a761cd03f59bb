/*
 * Attaches the relic's data component, exposes itself through a static instance and links the
 * "Name" button to the detail popup, then passes its EquipItem and this object to the save loader.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Equip_LiLiangQuanTao : MonoBehaviour
{
    public static Equip_LiLiangQuanTao instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_LiLiangQuanTao";
    private string game_Name = "力量拳套";

    private string info = "增加圣物等级*英雄攻击成长*10点攻击力";

    private string detail = "【力量拳套】从雪猿手上掉下的拳套，没人知道为什么雪猿会带拳套，或许是因为可以提升攻击力\n来源于【雪猿】";

    void Awake()
    {
        // Added before instance is set and before the save read, so the data component already
        // exists on this object when ReadEquipItem runs.
        this.gameObject.AddComponent<Equip_LiLiangQuanTaoData>();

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
