/*
 * Lets the player pick an upgrade step of 1, 10, 100, 1000 or 10000 from five child buttons and
 * exposes the pick through Num. Awake must run first: it finds the children, wires each button's
 * click to a handler and highlights the first label. Each handler resets every label to black,
 * colours its own label and stores its step, so exactly one label stays highlighted.
 */
using UnityEngine;
using UnityEngine.UI;

public class Helper_UpgradeNum : MonoBehaviour {

    /// <summary>
    /// Static handle assigned in Awake; if several copies exist, the one whose Awake ran last is
    /// the one reachable here.
    /// </summary>
    public static Helper_UpgradeNum instance;

    Color m_Color;

    Transform m_Transform;

    Transform b1_Transform;
    Transform b2_Transform;
    Transform b3_Transform;
    Transform b4_Transform;
    Transform b5_Transform;

    Button button_1;
    Button button_2;
    Button button_3;
    Button button_4;
    Button button_5;
    /// <summary>
    /// Starts at 1 to match the Num_1 label that Awake highlights.
    /// </summary>
    int num=1;

	void Awake () {
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();

        m_Color =new Color32(80, 195, 70, 255);
        // Each child must exist by this exact name and carry a Button with a child named Text; a
        // missing one makes Find return null and the calls below throw.
        b1_Transform = m_Transform.Find("Num_1");
        b2_Transform = m_Transform.Find("Num_2");
        b3_Transform = m_Transform.Find("Num_3");
        b4_Transform = m_Transform.Find("Num_4");
        b5_Transform = m_Transform.Find("Num_5");

        button_1 = b1_Transform.GetComponent<Button>();
        button_2 = b2_Transform.GetComponent<Button>();
        button_3 = b3_Transform.GetComponent<Button>();
        button_4 = b4_Transform.GetComponent<Button>();
        button_5 = b5_Transform.GetComponent<Button>();

        button_1.onClick.AddListener(B1OnClick);
        button_2.onClick.AddListener(B2OnClick);
        button_3.onClick.AddListener(B3OnClick);
        button_4.onClick.AddListener(B4OnClick);
        button_5.onClick.AddListener(B5OnClick);

        // Marks the default step of 1 as selected before any click.
        b1_Transform.Find("Text").GetComponent<Text>().color = m_Color;
    }

    void B1OnClick()
    {
        // Clearing all labels first is what keeps the previous selection from staying coloured.
        TextBlack();
        b1_Transform.Find("Text").GetComponent<Text>().color = m_Color;
        num = 1;
    }
    void B2OnClick()
    {
        TextBlack();
        b2_Transform.Find("Text").GetComponent<Text>().color = m_Color;
        num = 10;
    }
    void B3OnClick()
    {
        TextBlack();
        b3_Transform.Find("Text").GetComponent<Text>().color = m_Color;
        num = 100;
    }
    void B4OnClick()
    {
        TextBlack();
        b4_Transform.Find("Text").GetComponent<Text>().color = m_Color;
        num = 1000;
    }
    void B5OnClick()
    {
        TextBlack();
        b5_Transform.Find("Text").GetComponent<Text>().color = m_Color;
        num = 10000;
    }

    /// <summary>
    /// Looks up each label on every call rather than caching the Text components.
    /// </summary>
    void TextBlack()
    {
        b1_Transform.Find("Text").GetComponent<Text>().color = Color.black;
        b2_Transform.Find("Text").GetComponent<Text>().color = Color.black;
        b3_Transform.Find("Text").GetComponent<Text>().color = Color.black;
        b4_Transform.Find("Text").GetComponent<Text>().color = Color.black;
        b5_Transform.Find("Text").GetComponent<Text>().color = Color.black;
    }

    /// <summary>
    /// Read-only, so the step changes only through the button handlers; for example after a click
    /// on Num_3, Num returns 100.
    /// </summary>
    public int Num
    {
        get
        {
            return num;
        }
    }
}
