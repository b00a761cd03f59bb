/*
 * Drives one skill row. Awake attaches the skill's data component, wires the Name button to a
 * detail popup and the Upgrade button to a crystal-paid upgrade loop, and fills the row's text
 * through SkillContentLoad. SkillContentLoad.instance must already be set when this Awake runs.
 */
using UnityEngine;
using UnityEngine.UI;

//回春术
public class Skill_HuiChunShu : MonoBehaviour
{
    public static Skill_HuiChunShu instance;

    Transform m_Transform;
    Button name_Button;
    Button upgrade_Button;

    SkillItem item_Skill;

    string scene_Name = "Skill_HuiChunShu";
    string game_Name = "回春术";
    string info = "每秒恢复英雄等级*5+技能等级*50点血量";

    string detail = "【回春术】如同春天的草木一般生生不息，持续恢复英雄的血量";

    void Awake()
    {
        this.gameObject.AddComponent<Skill_HuiChunShuData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();
        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        upgrade_Button = m_Transform.Find("Upgrade").GetComponent<Button>();

        name_Button.onClick.AddListener(NameOnClick);
        upgrade_Button.onClick.AddListener(UpgradeOnClick);

        // The three-argument SkillItem leaves the rank text null.
        item_Skill = new SkillItem(scene_Name, game_Name, info);
        SkillContentLoad.instance.ReadSkillItem(this.gameObject, item_Skill);
    }
    void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }
    void UpgradeOnClick()
    {
        // Runs up to Num upgrades, each costing 30 crystals. With Num at 5 and crystals for 3
        // rounds, three upgrades happen and the first failed payment ends the loop.
        for (int i = 0; i < Skill_UpgradeNum.instance.Num; i++)
        {
            if (CrystalData.instance.DataChange(-30) == true)
            {
                Skill_HuiChunShuData.instance.DataUpgrade();
            }
            else
            {
                break;
            }
        }
    }
}
