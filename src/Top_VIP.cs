/*
 * Sets up the VIP button, which only shows a not-yet-available notice through ShowDoTween.
 */
using UnityEngine;
using UnityEngine.UI;

public class Top_VIP : MonoBehaviour
{
    public static Top_VIP instance;
    Transform m_Transform;
    Button m_Button;
    string scene_Name = "VIP";
    void Awake()
    {
        // The object is hidden first, but Awake still runs to the end. The instance, listener and
        // name are all set while the object stays inactive.
        this.gameObject.SetActive(false);

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();
        m_Button = m_Transform.Find("Name").GetComponent<Button>();
        m_Button.onClick.AddListener(ButtonOnClick);

        InfoInit();
    }
    void ButtonOnClick()
    {
        UISwitchManage.instance.ShowDoTween("暂未开放，更多内容，敬请期待");
    }
    void InfoInit()
    {
        this.gameObject.name = scene_Name; 
    }
}
