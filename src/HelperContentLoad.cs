/*
 * Builds the helper list panel. LoadHelper clones the cached HelperItem prefab once per helper
 * component under MenuContent/HelperContent/In and fits the container height. ReadHelperItem
 * writes a HelperItem's scene name, display name and skill text onto a clone.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelperContentLoad : MonoBehaviour
{
    public static HelperContentLoad instance;
    GameObject prefab_Helper;

    void Awake()
    {
        instance = this;

        prefab_Helper = Resources.Load<GameObject>("Load/Content/HelperItem");
    }
    public void LoadHelper()
    {
        RectTransform InTransform = GameObject.Find("MenuContent/HelperContent/In").GetComponent<RectTransform>();

        // Each clone is appended last, so this sequence fixes the list order.
        Instantiate(prefab_Helper, InTransform).AddComponent<Helper_JianSheng>();

        Instantiate(prefab_Helper, InTransform).AddComponent<Helper_YiShi>();

        Instantiate(prefab_Helper, InTransform).AddComponent<Helper_CiKe>();

        Instantiate(prefab_Helper, InTransform).AddComponent<Helper_YuanSu>();

        Instantiate(prefab_Helper, InTransform).AddComponent<Helper_HuanShu>();

        Instantiate(prefab_Helper, InTransform).AddComponent<Helper_GeDou>();

        // Six clones give 6 × 222.5 + 60 = 1395.
        InTransform.sizeDelta = new Vector2(InTransform.sizeDelta.x, InTransform.childCount * 222.5f + 60f);
    }
    public void ReadHelperItem(GameObject go, HelperItem item)
    {
        Transform go_Transform = go.GetComponent<Transform>();
        go.name = item.Scene_Name;
        go_Transform.Find("Name").GetComponent<Text>().text = item.Game_Name;
        // The prefab needs a child named Skill here, unlike the equip and skill items, which use
        // Info.
        go_Transform.Find("Skill").GetComponent<Text>().text = item.Skill;
    }
}
