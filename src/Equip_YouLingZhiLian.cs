/*
 * Registers one equipment entry at Awake. It adds its data component, binds the Name child button
 * and passes an EquipItem made from its three text fields to EquipContentLoad together with this
 * GameObject. A click on Name sends the detail string to UISwitchManage.
 */
using UnityEngine;
using UnityEngine.UI;

public class Equip_YouLingZhiLian : MonoBehaviour
{
    public static Equip_YouLingZhiLian instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_YouLingZhiLian";
    private string game_Name = "幽灵之链";
    private string info = "英雄受到伤害时有圣物等级*0.002%概率闪避这次伤害，最高为10%";
    private string detail = "【幽灵之链】漂浮幽灵幻化而成的项链，有几率闪避所有伤害\n来源于【漂浮幽灵】";

    void Awake()
    {
        gameObject.AddComponent<Equip_YouLingZhiLianData>();
        // Each Awake overwrites instance, so with several copies in a scene the static points at
        // whichever one woke last.
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);
        item_Equip = new EquipItem(scene_Name, game_Name, info);
        EquipContentLoad.instance.ReadEquipItem(gameObject, item_Equip);
    }

    private void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }
}
