/*
 * Short-lived hint. InfoChange sets the Info child's text and schedules destruction 1.5 seconds
 * later, so the lifetime counts from that call.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintManage : MonoBehaviour
{
    Transform m_Transform;
    Text info;

    void Awake()
    {
        m_Transform = gameObject.GetComponent<Transform>();
        info = m_Transform.Find("Info").GetComponent<Text>();
    }
    public void InfoChange(string str)
    {
        info.text = str;
        Destroy(gameObject,1.5f);
    }
}
