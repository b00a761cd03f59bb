/*
 * Creates one gear row on Awake. It adds its data component and hooks up the Name and Forge child
 * buttons. It then gives GearContentLoad this GameObject and a GearItem carrying its scene and
 * display names.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gear_Shoes : MonoBehaviour
{
    /// <summary>
    /// Each Awake overwrites this static, so if the scene holds several copies, instance refers to
    /// the last one that woke.
    /// </summary>
    public static Gear_Shoes instance;

    private Transform m_Transform;

    private Button name_Button;
    private Button forge_Button;

    private string detail;

    private GearItem item_Gear;

    private string scene_Name = "Gear_Shoes";
    private string game_Name = "鞋子";

    void Awake()
    {
        gameObject.AddComponent<Gear_ShoesData>();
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
