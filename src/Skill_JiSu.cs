/*
 * Runs the row for the speed skill. Awake adds Skill_JiSuData, hooks Name to a detail popup and
 * Upgrade to crystal-paid upgrades, and fills the row through SkillContentLoad, whose instance
 * must already exist.
 */
using UnityEngine;
using UnityEngine.UI;

//疾速
public class Skill_JiSu : MonoBehaviour
{
    public static Skill_JiSu instance;

    Transform m_Transform;
    Button name_Button;
    Button upgrade_Button;

    SkillItem item_Skill;

    string scene_Name = "Skill_JiSu";
    string game_Name = "疾速";
    string info = "根据技能等级提升英雄一定速度";

    /// <summary>
    /// Help text giving the speed bonus at ranks 1, 10, 100 and up to 100,000. NameOnClick shows it
    /// as it stands.
    /// </summary>
    string detail = "【疾速】提升英雄的速度，可以突破基础速度的上限，1级增加10速度，10级增加100速度，100级增加250速度，1,000级增加400速度，10,000级增加550速度，100,000级增加750速度";

    void Awake()
    {
        this.gameObject.AddComponent<Skill_JiSuData>();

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
        // Makes Num passes. Each pass tries to take 30 crystals and upgrades only when DataChange
        // reports success.
        for (int i = 0; i < Skill_UpgradeNum.instance.Num; i++)
        {
            if (CrystalData.instance.DataChange(-30) == true)
            {
                Skill_JiSuData.instance.DataUpgrade();
            }
        }
    }
}
