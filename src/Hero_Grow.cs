/*
 * Runs the hero growth panel. Awake adds a Hero_GrowData component, stores this object as the
 * static instance and wires two buttons. The Name button shows the growth rules text. The Switch
 * button rerolls growth through Hero_GrowData for 100 crystals. When the summed growth is high,
 * the first click only warns and the charge needs a second click within 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Hero_Grow : MonoBehaviour {
    public static Hero_Grow instance;
    private Transform m_Transform;
    /// <summary>
    /// 是否OK切换状态
    /// </summary>
    private bool ok_Switch;
    // ==================== 按钮名 ====================
    private Button m_Button;
    private Button switch_Button;
    // ==================== 属性 ====================
    private string scene_Name = "Grow";
    /// <summary>
    /// Rules text shown by the Name button through UISwitchManage.ShowDetail.
    /// </summary>
    private string detail = "【成长】所有成长属性最低为1，最高为10，可通过花费100水晶来切换" +
        "\n【血量】英雄每升1级每点成长对应100点血量" +
        "\n【攻击】英雄每升1级每点成长对应10点攻击" +
        "\n【防御】英雄每升1级每点成长对应1点防御，达到基础上限500后加成到血量上" +
        "\n【速度】英雄每升1级每点成长对应1点速度，达到基础上限500后加成到攻击上";

    // Use this for initialization
    void Awake () {
        // SwitchOnClick reads the growth values and calls SwitchGrow through
        // Hero_GrowData.instance.
        gameObject.AddComponent<Hero_GrowData>();
        instance = this;

        m_Transform = gameObject.GetComponent<Transform>();
        m_Button = m_Transform.Find("Name").GetComponent<Button>();
        switch_Button = m_Transform.Find("Switch").GetComponent<Button>();

        m_Button.onClick.AddListener(ButtonOnClick);
        switch_Button.onClick.AddListener(SwitchOnClick);

        InfoInit();
    }

    private void SwitchOnClick()
    {
        float value = Hero_GrowData.instance.Blood + Hero_GrowData.instance.Defend + Hero_GrowData.instance.Attack + Hero_GrowData.instance.Speed;

        // Example: 8+7+9+6 = 30 needs confirmation, while 7+7+7+7 = 28 is charged at once. The
        // reroll runs only when DataChange(-100f) returns true.
        if (Mathf.Round(value) >= 30f)
        {
            if (ok_Switch)
            {
                if (CrystalData.instance.DataChange(-100f))
                {
                    Hero_GrowData.instance.SwitchGrow();
                }
            }
            else
            {
                UISwitchManage.instance.ShowDoTween("当前成长较高，再次点击确认");
                ok_Switch = true;
                // Clears ok_Switch after 1.5 seconds, so confirmation must come within that
                // window.
                StartCoroutine(False_Switch());
            }
        }
        else if (CrystalData.instance.DataChange(-100f))
        {
            Hero_GrowData.instance.SwitchGrow();
        }
    }

    IEnumerator False_Switch()
    {
        yield return new WaitForSeconds(1.5f);
        ok_Switch = false;
    }

    private void ButtonOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }

    private void InfoInit()
    {
        gameObject.name = scene_Name;
    }
}
