/*
 * Sets up one equipment entry at Awake. It attaches its data component, wires the Name child
 * button and hands EquipContentLoad an EquipItem built from its text fields. Clicking Name shows
 * the longer detail text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Equip_XinMoBenYuan : MonoBehaviour
{
    public static Equip_XinMoBenYuan instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_XinMoBenYuan";
    private string game_Name = "心魔本源";
    private string info = "提升所有佣兵对应基础攻击*圣物等级*0.1点攻击力";
    private string detail = "【心魔本源】心魔的能量所在，有了它将再无心魔\n来源于【心魔】";

    void Awake()
    {
        gameObject.AddComponent<Equip_XinMoBenYuanData>();
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        // Transform.Find returns null when no child is named Name, so a prefab without that child
        // makes GetComponent throw and stops Awake before the item is read.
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
