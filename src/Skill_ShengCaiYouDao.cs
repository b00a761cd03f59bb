/*
 * Controls the gold-bonus skill row, which stops upgrades at rank 1000. Awake adds
 * Skill_ShengCaiYouDaoData, binds Name to a detail popup and Upgrade to the capped loop, and fills
 * the row through SkillContentLoad.
 */
using UnityEngine;
using UnityEngine.UI;

//生财有道
public class Skill_ShengCaiYouDao : MonoBehaviour
{
    public static Skill_ShengCaiYouDao instance;

    Transform m_Transform;
    Button name_Button;
    Button upgrade_Button;

    SkillItem item_Skill;

    string scene_Name = "Skill_ShengCaiYouDao";
    string game_Name = "生财有道";
    string info = "击杀魔物后获得的金币提升技能等级*0.2%";

    string detail = "【生财有道】提升击杀魔物后获得的金币量,技能等级最高为1,000级";

    void Awake()
    {
        this.gameObject.AddComponent<Skill_ShengCaiYouDaoData>();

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
            // The cap is checked before paying. A round at rank 1000 or above spends nothing,
            // shows the cap notice and ends the loop.
            if (Skill_ShengCaiYouDaoData.instance.Rank < 1000f)
            {
                if (CrystalData.instance.DataChange(-30) == true)
                {
                    Skill_ShengCaiYouDaoData.instance.DataUpgrade();
                }
                else
                {
                    // A failed payment also ends the loop, but without a message. With Num at 50
                    // and crystals for 4 rounds, the loop gives 4 upgrades.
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
