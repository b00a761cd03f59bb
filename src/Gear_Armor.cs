/*
 * Prepares one gear row when the object wakes. It attaches its data component and connects the
 * Name and Forge child buttons to their handlers. It then passes a GearItem carrying its scene and
 * display names to GearContentLoad along with this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gear_Armor : MonoBehaviour
{
    public static Gear_Armor instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button forge_Button;

    private string detail;

    private GearItem item_Gear;

    private string scene_Name = "Gear_Armor";
    private string game_Name = "防具";

    void Awake()
    {
        // The data component is attached before ReadGearItem runs, so it is already on this
        // GameObject when GearContentLoad receives it.
        gameObject.AddComponent<Gear_ArmorData>();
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
