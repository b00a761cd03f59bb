/*
 * Builds one gear row at Awake. It adds its data component, looks up the Name and Forge child
 * buttons and binds their handlers. It then gives GearContentLoad this GameObject together with a
 * GearItem holding its scene and display names.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gear_Adorn : MonoBehaviour
{
    public static Gear_Adorn instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button forge_Button;

    private string detail;

    private GearItem item_Gear;

    /// <summary>
    /// scene_Name matches the class name and becomes the GearItem's Scene_Name, while game_Name
    /// becomes its Game_Name.
    /// </summary>
    private string scene_Name = "Gear_Adorn";
    private string game_Name = "饰品";

    void Awake()
    {
        gameObject.AddComponent<Gear_AdornData>();
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        name_Button = m_Transform.Find("Name").GetComponent<Button>();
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
