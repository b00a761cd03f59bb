/*
 * Sets up one relic entry at Awake, then waits for clicks on its "Name" child, which open the
 * longer detail text through the shared UI switcher.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Equip_HuoYanZhiXin : MonoBehaviour
{
    public static Equip_HuoYanZhiXin instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_HuoYanZhiXin";
    private string game_Name = "火焰之心";

    private string info = "使英雄攻击附带额外的火焰伤害，造成圣物等级*10,000点伤害";

    private string detail = "【火焰之心】火焰的本源，蕴含着强大的火焰力量，火焰之心所造成的火焰伤害会忽视20%防御\n来源于【火焰人】";

    void Awake()
    {
        this.gameObject.AddComponent<Equip_HuoYanZhiXinData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();

        // Expects a child named "Name" with a Button component. A missing child makes this line
        // throw; a missing Button makes the next line throw.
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
