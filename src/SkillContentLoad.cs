/*
 * Builds the skill list panel. LoadSkill clones the cached SkillItem prefab once per skill
 * component under MenuContent/SkillContent/In and fits the height. ReadSkillItem writes a
 * SkillItem's names and info onto a clone.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillContentLoad : MonoBehaviour
{
    public static SkillContentLoad instance;
    GameObject prefab_Skill;

    void Awake()
    {
        instance = this;

        prefab_Skill = Resources.Load<GameObject>("Load/Content/SkillItem");
    }
    public void LoadSkill()
    {
        RectTransform InTransform =GameObject.Find("MenuContent/SkillContent/In").GetComponent<RectTransform>();

        // Clones are appended in this order, so this is the displayed order rather than the
        // Enum_Skill order.
        Instantiate(prefab_Skill, InTransform).AddComponent<Skill_LeiDianCuiTi>();

        Instantiate(prefab_Skill, InTransform).AddComponent<Skill_JiSu>();

        Instantiate(prefab_Skill, InTransform).AddComponent<Skill_ShengCaiYouDao>();

        Instantiate(prefab_Skill, InTransform).AddComponent<Skill_ShiXueYiJi>();

        Instantiate(prefab_Skill, InTransform).AddComponent<Skill_HuiChunShu>();

        // Five clones give 5 × 222.5 + 60 = 1172.5.
        InTransform.sizeDelta = new Vector2(InTransform.sizeDelta.x, InTransform.childCount * 222.5f + 60f);
    }
    public void ReadSkillItem(GameObject go,SkillItem item)
    {
        Transform go_Transform = go.GetComponent<Transform>();
        go.name = item.Scene_Name;
        go_Transform.Find("Name").GetComponent<Text>().text = item.Game_Name;
        go_Transform.Find("Info").GetComponent<Text>().text = item.Info;
    }
}
