/*
 * Sets up one gear row at Awake. It attaches its data component, binds the Name and Forge child
 * buttons, and hands GearContentLoad a GearItem built from its two names along with this
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gear_Cap : MonoBehaviour
{
    public static Gear_Cap instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button forge_Button;

    private string detail;

    private GearItem item_Gear;

    private string scene_Name = "Gear_Cap";
    private string game_Name = "头盔";

    void Awake()
    {
        gameObject.AddComponent<Gear_CapData>();
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        // Both buttons are found under this object's own Transform. If either child is missing,
        // GetComponent is called on null and Awake throws before any listener is added.
        forge_Button = m_Transform.Find("Forge").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);
        forge_Button.onClick.AddListener(ForgeOnClick);
        item_Gear = new GearItem(scene_Name, game_Name);
        GearContentLoad.instance.ReadGearItem(gameObject, item_Gear);
    }

    /// <summary>
    /// 成长属性点击事件
    /// </summary>
    private void NameOnClick()
    {
        
    }

    /// <summary>
    /// 强化按钮
    /// </summary>
    public void ForgeOnClick()
    {
        
    }
}
