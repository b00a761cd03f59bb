/*
 * Builds the relic entry when the object wakes: data component first, then the static instance,
 * the button hookup and the EquipItem passed to the save reader.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Equip_JuDuZhiRen : MonoBehaviour
{
    public static Equip_JuDuZhiRen instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_JuDuZhiRen";
    private string game_Name = "剧毒之刃";

    private string info = "英雄每次攻击上一层毒，每层毒每秒造成圣物等级*10点伤害";

    private string detail = "【剧毒之刃】利用狼牙和毒液打造而成的匕首，持有者的每次攻击都会使敌人中一层毒，毒伤害无视所有防御，层数可无限叠加，但离线会清零\n来源于【狼人】";

    void Awake()
    {
        this.gameObject.AddComponent<Equip_JuDuZhiRenData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);

        // The scene name, display name and short effect text go into the item; the longer detail
        // string stays here and is used only by NameOnClick.
        item_Equip = new EquipItem(scene_Name,game_Name,info);

        //读本地存档，获取打开了的圣物，并标记为Get
        EquipContentLoad.instance.ReadEquipItem(this.gameObject, item_Equip);

    }


    void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }

}
