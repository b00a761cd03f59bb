/*
 * Initialises one gear row on Awake. It attaches its data component and binds click handlers to
 * the Name and Forge child buttons. It then passes GearContentLoad a GearItem with its scene and
 * display names together with this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gear_Weapon : MonoBehaviour
{
    public static Gear_Weapon instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button forge_Button;

    private string detail;

    private GearItem item_Gear;

    private string scene_Name = "Gear_Weapon";
    private string game_Name = "武器";

    void Awake()
    {
        // AddComponent always adds a new component, so the prefab should not also carry a
        // Gear_WeaponData or the object ends up with two.
        gameObject.AddComponent<Gear_WeaponData>();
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
