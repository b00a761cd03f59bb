/*
 * Controls the row for the health-cap skill. Awake adds Skill_LeiDianCuiTiData, sets the static
 * instance, binds Name to a detail popup and Upgrade to paid upgrades, then has SkillContentLoad
 * fill the row text.
 */
using UnityEngine;
using UnityEngine.UI;

//雷电淬体
public class Skill_LeiDianCuiTi : MonoBehaviour
{
    public static Skill_LeiDianCuiTi instance;

    Transform m_Transform;
    Button name_Button;
    Button upgrade_Button;

    SkillItem item_Skill;

    string scene_Name = "Skill_LeiDianCuiTi";
    string game_Name = "雷电淬体";
    string info = "提升英雄等级*100+技能等级*5000点血量";

    string detail = "【雷电淬体】引动雷电淬炼体质，可以提升血量上限";

    void Awake()
    {
        // The data component is attached here, before either button can be pressed, so it exists
        // by the time UpgradeOnClick uses it.
        this.gameObject.AddComponent<Skill_LeiDianCuiTiData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();
        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        upgrade_Button = m_Transform.Find("Upgrade").GetComponent<Button>();

        name_Button.onClick.AddListener(NameOnClick);
        upgrade_Button.onClick.AddListener(UpgradeOnClick);

        item_Skill = new SkillItem(scene_Name, game_Name, info);
        SkillContentLoad.instance.ReadSkillItem(this.gameObject, item_Skill);
    }
    void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }
    void UpgradeOnClick()
    {
        // Each of up to Num rounds pays 30 crystals and then upgrades. With Num at 15 and crystals
        // for two rounds, two upgrades run and the third, failed payment stops the loop.
        for (int i = 0; i < Skill_UpgradeNum.instance.Num; i++)
        {
            if (CrystalData.instance.DataChange(-30) == true)
            {
                Skill_LeiDianCuiTiData.instance.DataUpgrade();
            }
            else
            {
                break;
            }
        }
    }
}
