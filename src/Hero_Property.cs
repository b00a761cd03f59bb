/*
 * Sets up the hero stats panel. It attaches Hero_PropertyData, renames its object "Property" and
 * makes the Name button open a help text through UISwitchManage.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hero_Property : MonoBehaviour
{
    public static Hero_Property instance;
    Transform m_Transform;
    Button m_Button;
    string scene_Name = "Property";
    /// <summary>
    /// Help text explaining level, experience, health, attack, defence and speed. ButtonOnClick
    /// shows it as it stands.
    /// </summary>
    string detail = "【等级】英雄的等级，获得一定的经验值可提升等级\n【经验】消灭魔物可获得大量经验，英雄发动攻击可获得少量经验\n【血量】当前血量为0时表示挑战魔物失败，基础血量和成长相关\n【攻击】攻击力越高所造成的伤害越高，基础攻击力和成长相关\n【防御】防御力越高所受的物理伤害越低，每500防御降低50%伤害，基础防御力和成长相关，最高500，可通过其他方式突破上限\n【速度】速度越高英雄的攻击间隔越短，每秒攻击速度/100次，基础速度和成长相关，最高500，可通过其他方式突破上限";

    void Awake()
    {
        this.gameObject.AddComponent<Hero_PropertyData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();
        m_Button = m_Transform.Find("Name").GetComponent<Button>();
        m_Button.onClick.AddListener(ButtonOnClick);

        InfoInit();
    }
    void ButtonOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }
    void InfoInit()
    {
        this.gameObject.name = scene_Name;
    }
}
