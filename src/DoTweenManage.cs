/*
 * Floating text that rises 150 units from its spawn position over 1.5 seconds. It is destroyed as
 * the tween ends, and InfoChange only sets its text.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class DoTweenManage : MonoBehaviour
{
    RectTransform m_Transform;
    Text m_Text;

    void Awake()
    {
        m_Transform = gameObject.GetComponent<RectTransform>();
        m_Text = gameObject.GetComponent<Text>();

        MoveDestroy();
    }

    public void InfoChange(string str)
    {
        m_Text.text = str;
    }
    void MoveDestroy()
    {
        Vector3 goalPos = new Vector3(m_Transform.position.x,m_Transform.position.y+150f,m_Transform.position.z);
        m_Transform.DOMove(goalPos, 1.5f);

        Destroy(gameObject, 1.5f);
    }
}
