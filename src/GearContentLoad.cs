/*
 * Builds the gear list panel. LoadGear clones the cached GearItem prefab once per gear component
 * under MenuContent/GearContent/In and then fits the container height. ReadGearItem sets a clone's
 * object name and its Name child from a GearItem.
 */
using UnityEngine;
using UnityEngine.UI;

public class GearContentLoad : MonoBehaviour
{
    public static GearContentLoad instance;
    GameObject prefab_Gear;

    void Awake()
    {
        instance = this;

        prefab_Gear = Resources.Load<GameObject>("Load/Content/GearItem");
    }
    public void LoadGear()
    {
        RectTransform InTransform = GameObject.Find("MenuContent/GearContent/In").GetComponent<RectTransform>();

        // Clones are appended in this order, which is the order shown in the list.
        Instantiate(prefab_Gear, InTransform).AddComponent<Gear_Weapon>();

        Instantiate(prefab_Gear, InTransform).AddComponent<Gear_Armor>();

        Instantiate(prefab_Gear, InTransform).AddComponent<Gear_Cap>();

        Instantiate(prefab_Gear, InTransform).AddComponent<Gear_Shoes>();

        Instantiate(prefab_Gear, InTransform).AddComponent<Gear_Adorn>();

        // Five clones give 5 × 222.5 + 60 = 1172.5; the extra 60 adds room below the last row.
        InTransform.sizeDelta = new Vector2(InTransform.sizeDelta.x, InTransform.childCount * 222.5f + 60f);
    }
    public void ReadGearItem(GameObject go, GearItem item)
    {
        Transform go_Transform = go.GetComponent<Transform>();
        go.name = item.Scene_Name;
        go_Transform.Find("Name").GetComponent<Text>().text = item.Game_Name;
    }
}
