/*
 * Creates the bottom menu tabs. Awake caches the MenuItem prefab, and LoadMenuItem clones it once
 * per entry under Canvas/Menu, naming each clone and setting its Text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuUILoad : MonoBehaviour
{
    public static MenuUILoad instance;
    private GameObject prefab_Menu;

    /// <summary>
    /// These are parallel arrays: entry i gives tab i's object name and label, so both need equal
    /// length. UISwitchManage later finds tabs by these exact object names.
    /// </summary>
    string[] scene_Name = { "Hero", "Helper", "Boss", "Skill","Equip","Gear" };
    string[] game_Name = { "英雄", "佣兵", "魔物", "技能", "圣物","装备" };

    void Awake()
    {
        instance = this;

        prefab_Menu = Resources.Load<GameObject>("Load/Menu/MenuItem");
    }
    public void LoadMenuItem()
    {
        Transform Menu = GameObject.Find("Canvas/Menu").GetComponent<Transform>();
        for (int i = 0; i < scene_Name.Length; i++)
        {
            GameObject go=Instantiate(prefab_Menu,Menu);

            go.name = scene_Name[i];
            go.GetComponent<Text>().text = game_Name[i];
        }
    }
}
