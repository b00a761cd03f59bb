/*
 * Builds the equip list panel. Awake publishes this component as the static instance and caches
 * the EquipItem prefab. LoadEquip clones that prefab once per equip component under
 * MenuContent/EquipContent/In and sizes the container. ReadEquipItem copies an EquipItem's scene
 * name onto a clone's object name, and its display name and info onto the Name and Info children.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipContentLoad : MonoBehaviour
{
    public static EquipContentLoad instance;
    GameObject prefab_Equip;

    void Awake()
    {
        instance = this;

        prefab_Equip = Resources.Load<GameObject>("Load/Content/EquipItem");
    }
    public void LoadEquip()
    {
        RectTransform InTransform = GameObject.Find("MenuContent/EquipContent/In").GetComponent<RectTransform>();

        // Each clone is appended as the last child, so the order of these lines is the on-screen
        // order.
        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_YouLingZhiLian>();

        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_HuangJinJia>();

        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_JuDuZhiRen>();

        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_LiLiangQuanTao>();

        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_RongYaoZhiJian>();

        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_ShengMingZhiShi>();

        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_HuoYanZhiXin>();

        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_MoJingQiu>();

        Instantiate(prefab_Equip, InTransform).AddComponent<Equip_XinMoBenYuan>();

        // Height is child count times 222.5: nine clones give 9 × 222.5 = 2002.5.
        InTransform.sizeDelta = new Vector2(InTransform.sizeDelta.x, InTransform.childCount * 222.5f);
    }
    public void ReadEquipItem(GameObject go, EquipItem item)
    {
        Transform go_Transform = go.GetComponent<Transform>();
        go.name = item.Scene_Name;
        go_Transform.Find("Name").GetComponent<Text>().text = item.Game_Name;
        go_Transform.Find("Info").GetComponent<Text>().text = item.Info;
    }
}
