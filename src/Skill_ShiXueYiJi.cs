/*
 * Controls the row for the blood-cost strike skill, whose upgrades stop at rank 10000. Awake adds
 * Skill_ShiXueYiJiData, links Name to a detail popup and Upgrade to the capped loop, and fills the
 * row's text with SkillContentLoad, which must already be set up.
 */
using UnityEngine;
using UnityEngine.UI;

//嗜血一击
public class Skill_ShiXueYiJi : MonoBehaviour
{
    public static Skill_ShiXueYiJi instance;

    Transform m_Transform;
    Button name_Button;
    Button upgrade_Button;

    SkillItem item_Skill;

    string scene_Name = "Skill_ShiXueYiJi";
    string game_Name = "嗜血一击";
    string info = "英雄每次攻击有30%概率释放，消耗英雄等级*1血量，造成英雄攻击力+技能等级*英雄攻击力*0.2%点伤害";

    string detail = "【嗜血一击】消耗一定的血量对敌方造成一定伤害，技能等级最高为10,000级，注意：血量不多时慎学此技能，不然你会死的很快";

    void Awake()
    {
        this.gameObject.AddComponent<Skill_ShiXueYiJiData>();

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
        for (int i = 0; i < Skill_UpgradeNum.instance.Num; i++)
        {
            // Rank is compared before the 30-crystal payment. Once rank reaches 10000, the round
            // costs nothing, shows the cap notice and stops the loop.
            if (Skill_ShiXueYiJiData.instance.Rank < 10000f)
            {
                if (CrystalData.instance.DataChange(-30) == true)
                {
                    Skill_ShiXueYiJiData.instance.DataUpgrade();
                }
                else
                {
                    // Running out of crystals ends the loop without a message. With Num at 15 and
                    // crystals for 7 rounds, the loop gives 7 upgrades.
                    break;
                }
            }
            else
            {
                UISwitchManage.instance.ShowDoTween("技能等级已达上限");
                break;
            }
        }
    }
}
