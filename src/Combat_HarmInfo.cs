/*
 * Floating combat number: Awake places it at a random offset from its parent's position, tweens it
 * 100 units upward over one second and destroys it after that same second. InfoChange then sets
 * the text and colour.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Combat_HarmInfo : MonoBehaviour
{
    RectTransform m_Transform;
    RectTransform parent_Transform;
    Text m_Text;

    void Awake()
    {
        m_Transform = gameObject.GetComponent<RectTransform>();
        parent_Transform = m_Transform.parent.GetComponent<RectTransform>();
        m_Text = gameObject.GetComponent<Text>();

        AutoMoveDestroy();
    }
    public void InfoChange(string str,Color color)
    {
        m_Text.text = str;
        m_Text.color = color;
    }
    public void AutoMoveDestroy()
    {
        // The offset is x in -300..300 and y in -300..200, so several labels spawned together
        // scatter instead of stacking.
        m_Transform.position = parent_Transform.position+new Vector3(Random.Range(-300f,300f),Random.Range(-300f,200f),0);
        Vector3 goalPos = new Vector3(m_Transform.position.x, m_Transform.position.y + 100f,0);
        m_Transform.DOMove(goalPos, 1f);

        Destroy(gameObject, 1f);
    }
}
