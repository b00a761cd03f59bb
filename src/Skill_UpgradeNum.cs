/*
 * Lets the player pick how many upgrades one Upgrade click buys, using four buttons worth 1, 5, 15
 * and 50. Each button resets all four labels to black, colours its own label green and stores its
 * count in num. Skill rows read that count through Num. The first button starts out highlighted,
 * matching num's starting value of 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill_UpgradeNum : MonoBehaviour
{
    public static Skill_UpgradeNum instance;

    /// <summary>
    /// Highlight colour for the selected label, set in Awake to RGB 80, 195, 70.
    /// </summary>
    Color m_Color;

    Transform m_Transform;
    Transform b1_Transform;
    Transform b2_Transform;
    Transform b3_Transform;
    Transform b4_Transform;

    Button button_1;
    Button button_2;
    Button button_3;
    Button button_4;

    /// <summary>
    /// A click upgrades once until another button is chosen.
    /// </summary>
    int num = 1;

    void Awake()
    {
        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();

        m_Color = new Color32(80, 195, 70, 255);

        b1_Transform = m_Transform.Find("Num_1");
        b2_Transform = m_Transform.Find("Num_2");
        b3_Transform = m_Transform.Find("Num_3");
        b4_Transform = m_Transform.Find("Num_4");

        button_1 = b1_Transform.GetComponent<Button>();
        button_2 = b2_Transform.GetComponent<Button>();
        button_3 = b3_Transform.GetComponent<Button>();
        button_4 = b4_Transform.GetComponent<Button>();

        button_1.onClick.AddListener(B1OnClick);
        button_2.onClick.AddListener(B2OnClick);
        button_3.onClick.AddListener(B3OnClick);
        button_4.onClick.AddListener(B4OnClick);

        // The other labels keep their prefab colour until a button is pressed.
        b1_Transform.Find("Text").GetComponent<Text>().color = m_Color;
    }
    void B1OnClick()
    {
        // Clearing all four labels first leaves exactly one highlighted after each click.
        TextBlack();
        b1_Transform.Find("Text").GetComponent<Text>().color = m_Color;

        num = 1;
    }
    void B2OnClick()
    {
        TextBlack();
        b2_Transform.Find("Text").GetComponent<Text>().color = m_Color;

        num = 5;
    }
    void B3OnClick()
    {
        TextBlack();
        b3_Transform.Find("Text").GetComponent<Text>().color = m_Color;

        num = 15;
    }
    void B4OnClick()
    {
        TextBlack();
        b4_Transform.Find("Text").GetComponent<Text>().color = m_Color;

        num = 50;
    }
    void TextBlack()
    {
        b1_Transform.Find("Text").GetComponent<Text>().color = Color.black;
        b2_Transform.Find("Text").GetComponent<Text>().color = Color.black;
        b3_Transform.Find("Text").GetComponent<Text>().color = Color.black;
        b4_Transform.Find("Text").GetComponent<Text>().color = Color.black;
    }
    /// <summary>
    /// Read-only, because num is changed only by the four button handlers.
    /// </summary>
    public int Num
    {
        get
        {
            return num;
        }
    }
}
