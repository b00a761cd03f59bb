/*
 * Detail popup that closes itself. Clicking its own Button destroys the whole object, and
 * InfoChange writes into the Background/Info child cached in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class DetailManage : MonoBehaviour
{
    Transform m_Transform;//自身transform
    Button m_Button;//自身button
    Text info;

    void Awake()
    {
        m_Transform = gameObject.GetComponent<Transform>();

        m_Button = gameObject.GetComponent<Button>();
        m_Button.onClick.AddListener(DetailOnClick);

        // This path must exist in the prefab, or Awake throws on the missing child.
        info = m_Transform.Find("Background/Info").GetComponent<Text>();
    }
    /// <summary>
    /// 点击退出详情界面
    /// </summary>
    void DetailOnClick()
    {
        Destroy(gameObject);
    }

    public void InfoChange(string str)
    {
        info.text = str;
    }
}
